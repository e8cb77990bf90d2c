/*
 * Lobby tests for the player-info panel, phone changes, device and btnWeiXin binding, the settings
 * volumes and the system broadcast. Helpers at the top open the panel, log back in, and walk the
 * CallCodeUI code check that comes before a bind or a phone change; every code typed here is
 * "1234". Record(phone) gives the server's record, so tests can preset bindings or read Bound,
 * whose key 1 holds the device id and key 4 the btnWeiXin binding. Several checks log in again and
 * reopen a panel to show that a change survived the trip through the server.
 */
using System.Threading;
using UnityEngine;
using Xunit;

// 大厅：开场查询、个人资料(昵称、头像)、手机号绑定与换绑、设备号绑定与解绑、设置音量、系统广播
[Collection("Engine")]
public class LobbyPlayerTests : GameFlow
{
    /// <summary>
    /// Path prefixes for the player-info panel and the main settings page.
    /// </summary>
    const string Info = "PlayerlInfoUI/rectPlayerInfo/";
    const string Setting = "SettingGameUI/Setting/MainSetting/";

    static void OpenPlayerInfo()
    {
        Click("GreatHallUI/TapUI/Details/Head");
        // The panel counts as open once btnTel is on screen.
        RunUntil(Info + "btnTel");
    }

    // 重新启动后用同一账号回到大厅
    static void ReturnToLobby(string phone)
    {
        OpenLoginPage();
        LogIn(phone, "abc123");
        RunUntil("GreatHallUI/TapUI/Details/txtName");
        Wait(1.5f);
    }

    [Fact]
    public void ANewPlayersOpeningQueriesAreAnswered()
    {
        EnterLobby("13666000001");
        RunUntil("GetGiftUI/Content_SailGiftUI/btnGoon");    // 引导查询的应答：新玩家打开登录礼包
        GameDefineModule module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
        // The bind-state check for type 6 turning true is the signal this test waits on.
        RunUntil(() => module.CheckAccountBindState(6));    // 最后一个查询的应答
        // Task groups 1 and 2 together must hold every row of the task table.
        Assert.Equal(TTaskConfigHelper.DataMap.Count, module.GetTaskInfo()[1].Count + module.GetTaskInfo()[2].Count);
        // A new player has no task red dots and no signed days.
        Assert.Empty(module.CheckTaskRedDot());
        Assert.Equal(0, module.GetSignDays());
    }

    [Fact]
    public void ANewNicknameShowsInTheHeaderAndTheSettingsAndAnEmptyOneGetsTheHint()
    {
        EnterLobby("13666000002");
        OpenPlayerInfo();
        Type(Info + "inputSettingName", "");
        // An empty nickname gets the enter-a-nickname hint instead of the confirm box.
        RunUntil("HintMsg/txtHint text=\"请输入昵称\"");
        Type(Info + "inputSettingName", "地鼠王");
        RunUntil("MsgBoxUI/txtContent text=\"确认设置昵称为“地鼠王”\"");
        // Only confirming the box sends the new name; the header and the panel then both show it.
        Click("MsgBoxUI/btnOK");
        RunUntil("GreatHallUI/TapUI/Details/txtName text=\"地鼠王\"");
        RunUntil(Info + "txtName text=\"地鼠王\"");

        Click(Info + "BtnBack");
        Click("GreatHallUI/TapUI/btnSetting");
        // The settings page shows the same name after its label prefix.
        RunUntil(Setting + "PlayerName text=\"昵称：地鼠王");
    }

    [Fact]
    public void ANewHeadIsKeptForTheNextLogin()
    {
        EnterLobby("13666000003");
        OpenPlayerInfo();
        Click(Info + "btnChangeHead");
        // Picks head item3 in the head list; the call must report that the toggle was found.
        Assert.True(EngineLoop.Toggle("PlayerlInfoUI/rectSettingHead/item3/togHead"));
        Click("PlayerlInfoUI/rectSettingHead/btnSureSettingHead");
        RunUntil(Info + "btnChangeHead");

        ReturnToLobby("13666000003");
        OpenPlayerInfo();
        Click(Info + "btnChangeHead");
        // After logging in again, item3 is still on, so the choice was stored by the server and
        // read back at login.
        RunUntil("PlayerlInfoUI/rectSettingHead/item3/togHead [click] toggle=on");
    }

    [Fact]
    public void AGuestBindsAPhone()
    {
        EnterLobbyAsGuest();    // 游客没有手机号
        OpenPlayerInfo();
        // A guest's phone button offers binding. After a bind it offers a change, and BindCallUI
        // has closed.
        RunUntil(Info + "btnTel/Text text=\"绑定手机号\"");
        Click(Info + "btnTel");
        Type("BindCallUI/BindingTel/InputPhone", "13666000004");
        Type("BindCallUI/BindingTel/InputCode", "1234");
        Type("BindCallUI/BindingTel/InputPassword", "abc123");
        Type("BindCallUI/BindingTel/InputPasswordConfirm", "abc123");
        Click("BindCallUI/BindingTel/btnOnlyOK");
        Assert.DoesNotContain("BindCallUI", RunUntil(Info + "btnTel/Text text=\"修改手机号\""));
    }

    // 绑定或解绑设备号(btnFacility)、微信(btnWeiXin)：先验证手机号(CallCodeUI)；微信的绑定再经平台的微信授权
    static void VerifyThePhoneFor(string button)
    {
        Click(Info + button);
        Type("CallCodeUI/InputField", "1234");
        Click("CallCodeUI/btnOnlyOK");
    }

    [Fact]
    public void TheDeviceBindsThenUnbindsAndADeviceOnAnotherRecordIsRefused()
    {
        // Key 1 of Bound holds the device id.
        Record("13666000011").Bound[1] = SystemInfo.deviceUniqueIdentifier;    // 这台设备绑在另一个账号上
        EnterLobby("13666000010");
        OpenPlayerInfo();
        RunUntil(Info + "btnFacility/Text text=\"绑定设备号\"");
        VerifyThePhoneFor("btnFacility");
        // The server refuses with error code 2 while another record holds the device.
        RunUntil("HintMsg/txtHint text=\"操作失败(错误码 2)\"");

        Record("13666000011").Bound.Clear();
        Wait(1f);
        VerifyThePhoneFor("btnFacility");
        RunUntil(Info + "btnFacility/Text text=\"解绑设备号\"");
        // Once the other record is cleared, the retry stores this device under key 1 and the
        // button offers unbinding.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, Record("13666000010").Bound[1]);
        Wait(1f);
        VerifyThePhoneFor("btnFacility");
        RunUntil(Info + "btnFacility/Text text=\"绑定设备号\"");
        // The third pass unbinds, which removes the entry and leaves Bound empty.
        Assert.Empty(Record("13666000010").Bound);
    }

    [Fact]
    public void WechatBindsThenUnbindsAndTheSameWechatOnAnotherRecordIsRefused()
    {
        EnterLobby("13666000017");
        OpenPlayerInfo();
        RunUntil(Info + "btnWeiXin/Text text=\"绑定微信\"");
        VerifyThePhoneFor("btnWeiXin");
        RunUntil(Info + "btnWeiXin/Text text=\"解绑微信\"");
        // The bind is stored under key 4 of Bound.
        Assert.StartsWith("o", Record("13666000017").Bound[4]);

        EnterLobby("13666000018");    // 这台设备的微信已绑在另一个账号上
        OpenPlayerInfo();
        VerifyThePhoneFor("btnWeiXin");
        // The second account gets error code 2, and its record gains no binding.
        RunUntil("HintMsg/txtHint text=\"操作失败(错误码 2)\"");
        Assert.Empty(Record("13666000018").Bound);

        ReturnToLobby("13666000017");
        // Waits for the bind state of type 4 to arrive after login, so the label checked next
        // reflects it.
        RunUntil(() => SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>().CheckAccountBindState(4));    // 登录后的绑定状态
        OpenPlayerInfo();
        RunUntil(Info + "btnWeiXin/Text text=\"解绑微信\"");
        VerifyThePhoneFor("btnWeiXin");
        RunUntil(Info + "btnWeiXin/Text text=\"绑定微信\"");
        // Unbinding from the first account clears its record.
        Assert.Empty(Record("13666000017").Bound);
    }

    // 先验证现在的手机号(CallCodeUI)，再填新手机号
    static void ChangePhone(string newPhone)
    {
        Click(Info + "btnTel");
        Type("CallCodeUI/InputField", "1234");
        Click("CallCodeUI/btnOnlyOK");
        Type("BindCallUI/BindingNewTel/InputPhone", newPhone);
        Type("BindCallUI/BindingNewTel/InputCode", "1234");
        Click("BindCallUI/BindingNewTel/btnOnlyOK");
    }

    [Fact]
    public void AChangedPhoneIsThePlayersPhone()
    {
        EnterLobby("13666000005");
        OpenPlayerInfo();
        ChangePhone("13766000055");
        // Pumps up to 300 frames (5 ms apart) while BindCallUI is open. It does not fail if the
        // dialog stays; the masked number checked next is the real test.
        for (int i = 0; i < 300 && EngineLoop.DescribeScreen().Contains("BindCallUI"); i++)
        {
            EngineLoop.RunFrame(1f / 30f);
            Thread.Sleep(5);
        }
        Click(Info + "btnTel");
        // The code dialog masks the new phone as its first three and last two digits: 13766000055
        // becomes 137******55.
        RunUntil("CallCodeUI/PhoneNumber text=\"137******55\"");
    }

    [Fact]
    public void APhoneAnotherAccountHoldsIsRefused()
    {
        AddAccount("13666000007");
        EnterLobby("13666000006");
        OpenPlayerInfo();
        ChangePhone("13666000007");
        RunUntil("HintMsg/txtHint text=\"操作失败(错误码 2)\"");
        // A number held by another account gets error code 2, and the client keeps the old phone.
        Assert.Equal("13666000006", SingleLeon<GameMainController>.Instance.Player.Phone);
    }

    [Fact]
    public void TheVolumesSetInTheSettingsAreKeptAcrossARestart()
    {
        EnterLobby("13666000008");
        Click("GreatHallUI/TapUI/btnSetting");
        // Music starts at full volume (1).
        RunUntil(Setting + "BGM/music slider=1");
        Assert.True(EngineLoop.Slide(Setting + "BGM/music", 0.25f));
        // The sound slider drives the effect volume scale, so 0.5 here is read back below as
        // GetEFFVolumScale.
        Assert.True(EngineLoop.Slide(Setting + "BGM/sound", 0.5f));

        ReturnToLobby("13666000008");
        Click("GreatHallUI/TapUI/btnSetting");
        // After logging in again, both sliders show the values set before.
        RunUntil(Setting + "BGM/sound slider=0.5");
        RunUntil(Setting + "BGM/music slider=0.25");
        Assert.Equal(0.5f, SingleLeon<SoundClipManager>.Instance.GetEFFVolumScale());
    }

    [Fact]
    public void TheMusicAndSoundTogglesSetTheVolumesAndAreReadBackAfterARestart()
    {
        EnterLobby("13666000016");
        Click("GreatHallUI/TapUI/btnSetting");
        RunUntil(Setting + "BGM/music slider=1");
        Assert.True(EngineLoop.Toggle(Setting + "ToggleMusic"));
        Assert.True(EngineLoop.Toggle(Setting + "ToggleSound"));
        // Switching both toggles drives both sliders and both volume scales to 0.
        RunUntil(Setting + "BGM/sound slider=0");
        RunUntil(Setting + "BGM/music slider=0");
        Assert.Equal(0f, SingleLeon<SoundClipManager>.Instance.GetBGMVolumScale());
        Assert.Equal(0f, SingleLeon<SoundClipManager>.Instance.GetEFFVolumScale());
        Assert.True(EngineLoop.Toggle(Setting + "ToggleMusic"));
        // Switching music back on restores its slider to 1, while sound stays off.
        RunUntil(Setting + "BGM/music slider=1");

        ReturnToLobby("13666000016");
        Click("GreatHallUI/TapUI/btnSetting");
        // After logging in again, sound is read back off (scale 0) and music on (scale 1).
        RunUntil(Setting + "ToggleSound [click] toggle=off");
        RunUntil(Setting + "ToggleMusic [click] toggle=on");
        Assert.Equal(1f, SingleLeon<SoundClipManager>.Instance.GetBGMVolumScale());
        Assert.Equal(0f, SingleLeon<SoundClipManager>.Instance.GetEFFVolumScale());
    }

    [Fact]
    public void TheLoginBroadcastShowsItsLineClosesAndTheNextOneShows()
    {
        // Prefix of the broadcast line's text on screen.
        const string Notice = "NoticeCallUI/rectMask/imgSprite/txtNotice text=";
        EnterLobby("13666000009");
        // The login welcome line shows first.
        RunUntil(Notice + "\"欢迎玩家 ");
        // 第一条还在显示时又来一条：排队，第一条移出遮罩、面板关闭后显示
        SingInstance<MsgModlManager>.Instance.Get<NormalModule>().AddSystemNotice("第二条广播");
        // After 9 s the queued second line has replaced the first.
        Wait(9f);
        string screen = RunUntil(Notice + "\"第二条广播\"");
        Assert.DoesNotContain("欢迎玩家", screen);
        // A further 11 s with nothing queued closes the broadcast panel.
        Wait(11f);
        Assert.DoesNotContain("NoticeCallUI", EngineLoop.DescribeScreen());
    }
}
