/*
 * Serves as the base class for end-to-end game tests. The constructor points data storage and
 * PlayerPrefs at a fresh temp folder through environment variables, starts the game server and the
 * web server on loopback, and publishes the web URL for the client. Dispose stops both servers and
 * deletes the folder. Helpers boot a GameRoot, run frames until some text appears, and click or
 * type by screen path, adding up to login, logout and lobby entry flows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GopherServer;
using UnityEngine;
using Xunit;

// 各个游戏流程测试的基类：从启动组件GameRoot开始，像玩家一样点击和输入；服务器是stubs/Server的两个服务，开在回环的空闲端口上
public abstract class GameFlow : IDisposable
{
    protected readonly WebServer web = new WebServer();
    protected readonly GameServer game;
    /// <summary>
    /// A GUID per instance gives each test its own saved data and PlayerPrefs file.
    /// </summary>
    readonly string dataFolder = Path.Combine(Path.GetTempPath(), "gopher-tests-" + Guid.NewGuid().ToString("N"));

    protected GameFlow()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataFolder);
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(dataFolder, "PlayerPrefs.json"));
        // Both servers share one account store, so accounts registered through the web side are
        // known to the game server.
        game = new GameServer(web.Accounts);
        game.Start(0);
        // The game server's actual port is read back after it starts and passed to the web server.
        web.GatePort = game.Port;
        // Binding a listener to port 0 makes the OS pick a free loopback port. Its number is read,
        // and the listener is stopped so the web server can bind it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        web.Start(port);
        Environment.SetEnvironmentVariable("GOPHER_WEB_URL", "http://127.0.0.1:" + web.Port + "/");
        // Runs after the environment variables are set, so the engine starts from them.
        EngineLoop.Reset();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        web.Stop();
        game.Stop();
        // Recursive delete removes PlayerPrefs and any other saved files.
        Directory.Delete(dataFolder, true);
    }

    protected static void Boot()
    {
        EngineLoop.Reset();
        // 像新开的程序：上一次启动的模块和它们存的数据(如商城的购买次数)不留，GameDefine的静态值回到初值
        SingInstance<MsgModlManager>.Instance.ReleaseModules();
        GameDefine.FirstEnterHall = 0;
        GameDefine.IsInFishingGame = false;
        GameDefine.SceneType = EnumSceneType.MainScene;
        GameDefine.isAuto = false;
        new GameObject("GameRoot").AddComponent<GameRoot>();
    }

    // 跑帧直到屏幕上出现text，返回当时的屏幕
    protected static string RunUntil(string text, double seconds = 10)
    {
        string screen = null;
        // The last screen is captured in the lambda, so a timeout message shows what was actually
        // displayed.
        RunUntil(() => (screen = EngineLoop.DescribeScreen()).Contains(text), seconds, () => "not on screen: " + text + "\n" + screen);
        return screen;
    }

    // 跑帧直到done成立(例如服务器的应答已到)
    protected static void RunUntil(Func<bool> done, double seconds = 10, Func<string> failure = null)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            // The timeout uses wall-clock time while each frame advances 1/30 s of game time. The
            // 5 ms sleep gives server replies time to arrive.
            Assert.True(clock.Elapsed.TotalSeconds < seconds, failure == null ? "timed out" : failure());
            EngineLoop.RunFrame(1f / 30f);
            Thread.Sleep(5);
        }
    }

    // 玩家等一会儿(按钮点击后有锁定时间)
    protected static void Wait(float seconds)
    {
        // Roughly seconds × 30 frames; 1.5 s runs about 45.
        for (float t = 0; t < seconds; t += 1f / 30f)
        {
            EngineLoop.RunFrame(1f / 30f);
        }
    }

    protected static void Click(string path)
    {
        EngineLoop.Click(path);
        // One frame after the click lets its effects take hold before the next step.
        EngineLoop.RunFrame(1f / 30f);
    }

    protected static void Type(string path, string text)
    {
        // The path is the failure message when the field can't be found.
        Assert.True(EngineLoop.Type(path, text), path);
    }

    // 服务器上已有的账号，密码abc123(按客户端的编码存)
    protected void AddAccount(string phone)
    {
        web.Accounts.Register(phone, GameObjTool.CA3Encode("abc123", 19357));
    }

    protected static void OpenLoginPage()
    {
        Boot();
        RunUntil("LoginGameUI/BtnPhoneLogin");
        Click("LoginGameUI/BtnPhoneLogin");
        RunUntil("RegisterAcountUI/Login/BtnLogin");
    }

    protected static void LogIn(string phone, string password)
    {
        Type("RegisterAcountUI/Login/ID", phone);
        Type("RegisterAcountUI/Login/Password", password);
        Click("RegisterAcountUI/Login/BtnLogin");
    }

    // 登录界面的游客登录(设备号)到大厅，等按钮的锁定时间过去
    protected static void EnterLobbyAsGuest()
    {
        Boot();
        RunUntil("LoginGameUI/BtnGuestLogin");
        Click("LoginGameUI/BtnGuestLogin");
        RunUntil("GreatHallUI/TapUI/Details/txtName");
        Wait(1.5f);
    }

    // 大厅的退出登录：确认后回到登录界面，返回当时的屏幕
    protected static string LogOut()
    {
        Click("GreatHallUI/TapUI/ReturnButton");
        RunUntil("MsgBoxUI/txtContent text=\"确定返回登录界面\"");
        Click("MsgBoxUI/btnOK");
        return RunUntil("LoginGameUI/BtnPhoneLogin");
    }

    // 服务器上这个手机号的玩家记录(登录前取就先建好)
    protected PlayerRecord Record(string phone)
    {
        // Server-side records are keyed by "phone:" plus the number.
        return game.Players.Get("phone:" + phone);
    }

    // 已有账号登录到大厅，等按钮的锁定时间过去
    protected void EnterLobby(string phone)
    {
        AddAccount(phone);
        OpenLoginPage();
        LogIn(phone, "abc123");
        RunUntil("GreatHallUI/TapUI/Details/txtName");
        Wait(1.5f);
    }
}
