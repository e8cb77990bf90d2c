using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GopherServer;
using UnityEngine;
using Xunit;

// 从启动组件GameRoot开始，像玩家一样点击和输入；服务器是stubs/Server的两个服务，开在回环的空闲端口上
[Collection("Engine")]
public class GameFlowTests : IDisposable
{
    readonly WebServer web = new WebServer();
    readonly GameServer game;
    readonly string dataFolder = Path.Combine(Path.GetTempPath(), "gopher-tests-" + Guid.NewGuid().ToString("N"));

    public GameFlowTests()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataFolder);
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(dataFolder, "PlayerPrefs.json"));
        game = new GameServer(web.Accounts);
        game.Start(0);
        web.GatePort = game.Port;
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        web.Start(port);
        Environment.SetEnvironmentVariable("GOPHER_WEB_URL", "http://127.0.0.1:" + web.Port + "/");
        EngineLoop.Reset();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        web.Stop();
        game.Stop();
        Directory.Delete(dataFolder, true);
    }

    static void Boot()
    {
        EngineLoop.Reset();
        new GameObject("GameRoot").AddComponent<GameRoot>();
    }

    // 跑帧直到屏幕上出现text，返回当时的屏幕
    static string RunUntil(string text, double seconds = 10)
    {
        var clock = Stopwatch.StartNew();
        string screen;
        while (!(screen = EngineLoop.DescribeScreen()).Contains(text))
        {
            Assert.True(clock.Elapsed.TotalSeconds < seconds, "not on screen: " + text + "\n" + screen);
            EngineLoop.RunFrame(1f / 30f);
            Thread.Sleep(5);
        }
        return screen;
    }

    // 玩家等一会儿(按钮点击后有锁定时间)
    static void Wait(float seconds)
    {
        for (float t = 0; t < seconds; t += 1f / 30f)
        {
            EngineLoop.RunFrame(1f / 30f);
        }
    }

    static void Click(string path)
    {
        EngineLoop.Click(path);
        EngineLoop.RunFrame(1f / 30f);
    }

    static void Type(string path, string text)
    {
        Assert.True(EngineLoop.Type(path, text), path);
    }

    // 服务器上已有的账号，密码abc123(按客户端的编码存)
    void AddAccount(string phone)
    {
        web.Accounts.Register(phone, GameObjTool.CA3Encode("abc123", 19357));
    }

    static void OpenLoginPage()
    {
        Boot();
        RunUntil("LoginGameUI/BtnPhoneLogin");
        Click("LoginGameUI/BtnPhoneLogin");
        RunUntil("RegisterAcountUI/Login/BtnLogin");
    }

    static void LogIn(string phone, string password)
    {
        Type("RegisterAcountUI/Login/ID", phone);
        Type("RegisterAcountUI/Login/Password", password);
        Click("RegisterAcountUI/Login/BtnLogin");
    }

    [Fact]
    public void BootDownloadsTheHotUpdateOnceThenShowsTheLoginScreen()
    {
        Boot();
        RunUntil("HotFixUI/slider slider=");
        RunUntil("LoginGameUI/BtnPhoneLogin");
        Assert.True(File.Exists(Path.Combine(GameRoot.HotUpdateFolder, "version.txt")));

        // 已安装这个版本：不再下载
        Boot();
        EngineLoop.RunFrame(1f / 30f);
        Assert.DoesNotContain("HotFixUI/slider", RunUntil("LoginGameUI/BtnPhoneLogin"));
    }

    [Fact]
    public void RegisterLogsInToTheLobbyAndTheAccountLogsInAgain()
    {
        OpenLoginPage();
        Click("RegisterAcountUI/Login/BtnRegister");
        Type("RegisterAcountUI/Register/ID", "13800138000");
        Type("RegisterAcountUI/Register/Password", "abc123");
        Type("RegisterAcountUI/Register/AgainPassword", "abc123");
        Click("RegisterAcountUI/Register/BtnRegister");
        RunUntil("GreatHallUI/TapUI/Details/Coin/CoinShowText text=\"10000\"");

        OpenLoginPage();
        LogIn("13800138000", "abc123");
        RunUntil("GreatHallUI/TapUI/Details/txtName");
    }

    [Fact]
    public void RetrievePasswordSetsANewOneToLogInWith()
    {
        AddAccount("13800138003");
        OpenLoginPage();
        Click("RegisterAcountUI/Login/BtnPassword");
        Type("RegisterAcountUI/RetrievePassword/ID", "13800138003");
        Type("RegisterAcountUI/RetrievePassword/Password", "new456");
        Type("RegisterAcountUI/RetrievePassword/AgainPassword", "new456");
        Click("RegisterAcountUI/RetrievePassword/BtnRegister");
        RunUntil("RegisterAcountUI/Login/ID input=\"13800138003\"");

        LogIn("13800138003", "new456");
        RunUntil("GreatHallUI/TapUI/Details/txtName");
    }

    [Fact]
    public void LogOutReturnsToTheLoginScreen()
    {
        AddAccount("13800138004");
        OpenLoginPage();
        LogIn("13800138004", "abc123");
        RunUntil("GreatHallUI/TapUI/ReturnButton");
        Wait(1.5f);
        Click("GreatHallUI/TapUI/ReturnButton");
        RunUntil("MsgBoxUI/txtContent text=\"确定返回登录界面\"");
        Click("MsgBoxUI/btnOK");
        string screen = RunUntil("LoginGameUI/BtnPhoneLogin");
        Assert.DoesNotContain("GreatHallUI", screen);
    }

    [Fact]
    public void ThePrivacyGuidelinesOpenFromTheLoginScreen()
    {
        Boot();
        RunUntil("LoginGameUI/BtnPrivacy");
        Click("LoginGameUI/BtnPrivacy");
        RunUntil("PrivacyGuidelinesUI/txtTitle text=\"隐私指引\"");
    }

    [Fact]
    public void TheLobbyNoticeButtonShowsTheAnnouncement()
    {
        web.AnnouncementTitle = "停服公告";
        AddAccount("13800138002");
        OpenLoginPage();
        LogIn("13800138002", "abc123");
        RunUntil("GreatHallUI/TapUI/btnNotice");
        Wait(1.5f);
        Click("GreatHallUI/TapUI/btnNotice");
        RunUntil("WideLyCallUI/txtTitle text=\"停服公告\"");
    }

    [Fact]
    public void AMistypedPhoneOrAWrongPasswordShowsTheHint()
    {
        AddAccount("13800138001");
        OpenLoginPage();
        LogIn("1380013800", "abc123");
        RunUntil("HintMsg/txtHint text=\"请输入11位数字手机号码\"");

        LogIn("13800138001", "abc999");
        RunUntil("HintMsg/txtHint text=\"账号或密码错误\"");
        Assert.DoesNotContain("GreatHallUI", EngineLoop.DescribeScreen());
    }
}
