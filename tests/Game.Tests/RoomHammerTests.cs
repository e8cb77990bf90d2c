/*
 * Tests of the hammer controls in a room: changing hammers, unlocking the next bet level,
 * auto-play with its count, time and gold limits, the auto toggle, the gopher handbook and the
 * music setting. Most tests enter through the classic game select and check both the screen and
 * the server's player record. The refusal tests change the record after entering, so the client
 * still offers the action and only the server rejects it. Time limits are tested with large
 * RunFrame steps, which jump game time forward without waiting.
 */
using GopherServer;
using UnityEngine;
using Xunit;

// 房间里的锤子：换锤子、解锁下一级炮倍、自动挂机(次数、时间或金币到了就停)、地鼠图鉴和音乐设置
[Collection("Engine")]
public class RoomHammerTests : RoomFlow
{
    /// <summary>
    /// Path of an item in the hammer list; appending [2] picks the second entry.
    /// </summary>
    const string Hammers = "ChangeHammerUI/bg/imgMid/Scroll View/Viewport/Content/HammerItem(Clone)";
    const string Unlock = Room + "rectGunForge/btnUnlock";
    const string Bet = Room + "fishRoomPlayersProperty/site0/SelfSite(Clone)/txtGunMultiple text=";
    const string Hook = "HookUI/BgLayer/";
    const string Auto = Room + "guaji/Text text=\"挂机中";

    // 新玩家有木锤和铁锤：换上铁锤，之后敲下去的是铁锤
    [Fact]
    public void TheChangedHammerIsTheOneThatHits()
    {
        EnterRoom("13910010101");
        Click(Room + "down/SiteSelf/Image (1)");
        RunUntil(Hammers + "/txtName text=\"铁锤\"");
        Click(Hammers + "[2]");
        RunUntilGone("ChangeHammerUI/");
        Click(Gopher);
        // The hammer2 sprite over hole 1 shows that the new hammer landed, and the record's GunId
        // follows.
        RunUntil(Room + "GopherSpwan/1/hammer2");
        Assert.Equal(2, Record("13910010101").GunId);
    }

    // 客户端以为还有铁锤(在别处没了)：服务器按记录拒绝，手里还是木锤
    [Fact]
    public void AHammerTheRecordDoesNotHoldIsRefused()
    {
        EnterRoom("13910010102");
        Record("13910010102").Items.RemoveAll(i => i.item_id == 3);    // 锤子道具
        Click(Room + "down/SiteSelf/Image (1)");
        RunUntil(Hammers);
        Click(Hammers + "[2]");
        RunUntil(Hint + "\"操作失败(错误码 1)\"");
        // GunId stays 1, the wooden hammer still in hand.
        Assert.Equal(1, Record("13910010102").GunId);
    }

    // 下一级 20：花 20 钻石，送 20 金币，最高炮倍升到 20，座位的炮倍跟着升
    [Fact]
    public void UnlockingTakesTheDiamondsGivesTheGoldAndRaisesTheBet()
    {
        EnterRoom("13910010103");
        RunUntil(Unlock + "/dercondition/txtGiveGoldCount text=\"20\"");
        Click(Unlock);
        RunUntil(Bet + "\"20\"");
        // 10020 = the 10000 start + the 20 gold given.
        RunUntil(SelfGold + "\"10020\"");
        // The button moves on to the level after 20, which is 50.
        RunUntil(Unlock + "/txtUnLockGun text=\"50\"");
        PlayerRecord record = Record("13910010103");
        Assert.Equal(20, record.UnlockGun);
        // 80 is what is left after paying 20, so the account held 100 diamonds before the unlock.
        Assert.Equal(80, record.Diamond);
    }

    // 客户端以为钻石够(在别处花掉了)：服务器按记录拒绝，什么也不变
    [Fact]
    public void AnUnlockTheRecordCannotPayIsRefused()
    {
        EnterRoom("13910010104");
        Record("13910010104").Diamond = 10;
        Click(Unlock);
        RunUntil(Hint + "\"操作失败(错误码 1)\"");
        // Bet, unlock level and diamonds all stay as they were.
        Assert.Contains(Bet + "\"10\"", EngineLoop.DescribeScreen());
        Assert.Equal(10, Record("13910010104").UnlockGun);
        Assert.Equal(10, Record("13910010104").Diamond);
    }

    // 下一级(100)要锻造：按钮把玩家带到锻造界面
    [Fact]
    public void ALevelThatIsForgedOpensTheForge()
    {
        Record("13910010105").UnlockGun = 50;
        EnterRoom("13910010105");
        RunUntil(Unlock + "/txtUnLockGun text=\"100\"");
        Click(Unlock);
        RunUntil("ForgeHammerUI/bg/Des/NextPanel/cast text=\"x1000\"");
        // Opening the forge does not unlock anything, so the record stays at 50.
        Assert.Equal(50, Record("13910010105").UnlockGun);
    }

    // 挂机：选铁锤，按金币挂 1000；一锤一只鼠王(100 倍)，赚够 1000 就停
    [Fact]
    public void AutoPlayHitsWithTheChosenHammerUntilItsGoldLimit()
    {
        EnterRoom("13910010106");
        // These are set after entering, so the first gopher was drawn under the base defaults;
        // later draws are row 11.
        game.Rooms.Kills = gopher => true;
        game.Rooms.Draw = () => TGopherHelper.GetRow(11);
        Click(Room + "items/btnItem_1_auto");
        RunUntil(Hook + "Image (1)/Text text=\"开始挂机\"");
        // Board 2 picks the iron hammer; the slider button sets the gold limit, which is read back
        // as 1000.
        Click(Hook + "HammerLayer/content/2/board");
        Click(Hook + "HammerLayer (3)/Slider/Image/Image (2)");
        RunUntil(Hook + "HammerLayer (3)/ltemtitle (1)/Text (5) text=\"1000\"");
        Click(Hook + "Image (1)");
        RunUntil(Auto);
        RunUntil(Room + "GopherSpwan/1/hammer2");
        RunUntilGone(Auto, 20);
        PlayerRecord record = Record("13910010106");
        long gold = record.Currency;
        // A limit of 1000 earned on a start of 10000 puts the gold at 11000 or more; the check is
        // a floor, not an exact sum.
        Assert.True(gold >= 11000, gold.ToString());
        // Gold that stays unchanged for 1.5 s shows that auto-play really stopped.
        Wait(1.5f);
        Assert.Equal(gold, record.Currency);
    }

    // 按时间挂 1 小时：不到一小时还在打，到了就停
    [Fact]
    public void AutoPlayStopsWhenItsHourIsUp()
    {
        EnterRoom("13910010107");
        StartAutoForAnHour();
        // One 3590 s frame moves game time to ten seconds short of the hour; a fresh wooden blow
        // then shows auto-play still running.
        EngineLoop.RunFrame(3590f);
        RunUntil(Room + "GopherSpwan/1/hammer1");
        Assert.Contains(Room + "guaji/Text", EngineLoop.DescribeScreen());
        // Ten more seconds reach 3600 s, one hour, and the auto label must go.
        EngineLoop.RunFrame(10f);
        RunUntilGone(Room + "guaji/Text");
    }

    // 挂机面板：选木锤，按时间挂 1 小时
    void StartAutoForAnHour()
    {
        Click(Room + "items/btnItem_1_auto");
        // The panel opens on a time limit of 1h, which is kept.
        RunUntil(Hook + "HammerLayer (3)/ltemtitle (1)/Text (5) text=\"1h\"");
        Click(Hook + "HammerLayer/content/1/board");
        Click(Hook + "Image (1)");
        RunUntil(Auto);
    }

    // 挂机半小时后手点地鼠停掉，再挂 1 小时：第一次挂机的一小时到了也不停
    [Fact]
    public void AutoPlayStartedAgainKeepsItsOwnHour()
    {
        EnterRoom("13910010110");
        StartAutoForAnHour();
        EngineLoop.RunFrame(1800f);
        // A manual click on a gopher stops auto-play.
        Click(Gopher);
        RunUntilGone(Auto);
        StartAutoForAnHour();
        // 1800 + 1810 = 3610 s after the first start, past that hour, but only 1810 s into the
        // second start, so auto-play must still be hitting.
        EngineLoop.RunFrame(1810f);
        Assert.Contains(Auto, RunUntil(Room + "GopherSpwan/1/hammer1"));
    }

    // 自动开关：看完广告打开，座位的锤子自己出锤，每锤扣下注；关掉就停
    [Fact]
    public void TheAutoToggleBlowsUntilItIsTurnedOff()
    {
        EnterRoom("13910010109");
        PlayerRecord record = Record("13910010109");
        Assert.True(EngineLoop.Toggle(Room + "togAuto"));
        RunUntil(Room + "togAuto [click] toggle=on");
        // 9980 or less means at least two blows at bet 10 from 10000.
        RunUntil(() => record.Currency <= 9980);
        Assert.True(EngineLoop.Toggle(Room + "togAuto"));
        RunUntil(Room + "togAuto [click] toggle=off");
        // The half second lets any blow already under way settle before the gold is sampled; after
        // that, one more second must change nothing.
        Wait(0.5f);
        long gold = record.Currency;
        Wait(1f);
        Assert.Equal(gold, record.Currency);
    }

    // 图鉴列出每种地鼠的倍数；音乐设置把房间音乐关掉
    [Fact]
    public void TheHandbookShowsTheMultiplesAndTheMusicCanBeTurnedDown()
    {
        EnterRoom("13910010108");
        Click(Room + "movePanel/btnFishBook");
        // Row 11 in the handbook reads 100-fold.
        RunUntil("GopherinfoUI/GopherLayer/content/item11/board/times/Text text=\"100倍\"");
        Click("GopherinfoUI/BgLayer/close");
        RunUntilGone("GopherinfoUI/");
        Click(Room + "movePanel/btnMusic");
        RunUntil("SettingGameUI/Setting/GameSetting/BGM/music slider=1");
        // Moves the slider from 1 to 0; after confirming, the sound manager's BGM scale must read
        // 0.
        Assert.True(EngineLoop.Slide("SettingGameUI/Setting/GameSetting/BGM/music", 0));
        Click("SettingGameUI/Setting/GameSetting/btnSure");
        RunUntilGone("SettingGameUI/");
        Assert.Equal(0f, SingleLeon<SoundClipManager>.Instance.GetBGMVolumScale());
    }
}
