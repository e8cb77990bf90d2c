/*
 * Drives the account screens end to end through the GameFlow helpers. Each test boots or opens the
 * login page, clicks and types on named UI paths, and waits with RunUntil until a path with the
 * expected text appears on the described screen. Server-side state sits in game.Players and web;
 * tests seed it (AddAccount, AnnouncementTitle) or read it back to check what the client sent.
 * Every class in the "Engine" collection shares that collection, so xUnit runs these tests one
 * after another, not in parallel.
 */
using System.IO;
using UnityEngine;
using Xunit;

// 账号的流程：启动、注册、登录、游客登录、找回密码、退出登录、隐私指引、公告
[Collection("Engine")]
public class GameFlowTests : GameFlow
{
    [Fact]
    public void BootDownloadsTheHotUpdateOnceThenShowsTheLoginScreen()
    {
        // The first boot shows the hot-update slider before the login screen, and it leaves
        // version.txt in HotUpdateFolder as the mark of an installed update.
        Boot();
        RunUntil("HotFixUI/slider slider=");
        RunUntil("LoginGameUI/BtnPhoneLogin");
        Assert.True(File.Exists(Path.Combine(GameRoot.HotUpdateFolder, "version.txt")));

        // 已安装这个版本：不再下载
        Boot();
        EngineLoop.RunFrame(1f / 30f);
        // A second boot must reach the login screen without the slider ever showing in the screen
        // that RunUntil returns.
        Assert.DoesNotContain("HotFixUI/slider", RunUntil("LoginGameUI/BtnPhoneLogin"));
    }

    // 热更下载失败(存放的文件夹建不了)：不停在热更界面，照样到登录界面
    [Fact]
    public void ABootWhoseHotUpdateFailsStillShowsTheLoginScreen()
    {
        // A plain file at HotUpdateFolder's path is what stops the folder from being created.
        File.WriteAllText(GameRoot.HotUpdateFolder, "");
        Boot();
        RunUntil("LoginGameUI/BtnPhoneLogin");
        // No version.txt means the failed update was not recorded as installed.
        Assert.False(File.Exists(Path.Combine(GameRoot.HotUpdateFolder, "version.txt")));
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
        // Registration goes straight to the lobby, which shows the new account's 10000 coins.
        RunUntil("GreatHallUI/TapUI/Details/Coin/CoinShowText text=\"10000\"");

        // Logging in again with the same phone and password shows that the server kept the new
        // account.
        OpenLoginPage();
        LogIn("13800138000", "abc123");
        RunUntil("GreatHallUI/TapUI/Details/txtName");
    }

    [Fact]
    public void RetrievePasswordSetsANewOneToLogInWith()
    {
        // AddAccount seeds a server record, and the other tests in these files log into such
        // records with "abc123".
        AddAccount("13800138003");
        OpenLoginPage();
        Click("RegisterAcountUI/Login/BtnPassword");
        Type("RegisterAcountUI/RetrievePassword/ID", "13800138003");
        Type("RegisterAcountUI/RetrievePassword/Password", "new456");
        Type("RegisterAcountUI/RetrievePassword/AgainPassword", "new456");
        Click("RegisterAcountUI/RetrievePassword/BtnRegister");
        // On success the client goes back to the login page with the phone already filled in.
        RunUntil("RegisterAcountUI/Login/ID input=\"13800138003\"");

        LogIn("13800138003", "new456");
        RunUntil("GreatHallUI/TapUI/Details/txtName");
    }

    [Fact]
    public void TheGuestLoginEntersTheLobbyAsTheDevicesPlayer()
    {
        EnterLobbyAsGuest();
        // Guest records are keyed "device:" plus the device id, and phone records are keyed
        // "phone:" plus the number.
        int userId = game.Players.Get("device:" + SystemInfo.deviceUniqueIdentifier).UserId;
        Assert.Equal(userId, SingleLeon<GameMainController>.Instance.Player.UserID);
        // A guest's header name is the literal prefix followed by the server's user id.
        Assert.Contains("GreatHallUI/TapUI/Details/txtName text=\"玩家" + userId + "\"", EngineLoop.DescribeScreen());
    }

    [Fact]
    public void LogOutReturnsToTheLoginScreen()
    {
        AddAccount("13800138004");
        OpenLoginPage();
        LogIn("13800138004", "abc123");
        RunUntil("GreatHallUI/TapUI/ReturnButton");
        Wait(1.5f);
        // LogOut returns a screen description, and the lobby must be gone from it.
        Assert.DoesNotContain("GreatHallUI", LogOut());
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
        // The title set on web must be the one the lobby's notice popup shows.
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
        // A 10-digit phone gets the phone-format hint.
        RunUntil("HintMsg/txtHint text=\"请输入11位数字手机号码\"");

        LogIn("13800138001", "abc999");
        // The right phone with a wrong password gets the account-or-password hint, and the lobby
        // never opens.
        RunUntil("HintMsg/txtHint text=\"账号或密码错误\"");
        Assert.DoesNotContain("GreatHallUI", EngineLoop.DescribeScreen());
    }
}
