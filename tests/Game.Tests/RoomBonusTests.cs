/*
 * Room tests for bonus gophers, the wheel, the treasure game, the draw, tides and the gopher king,
 * built on RoomFlow's EnterRoom and room paths. The server's room side is steered through
 * game.Rooms. Draw picks the table row for the next gopher, Kills decides whether a hit kills, and
 * MaxGophers and TideMs bound spawns and the length of a tide. Some requests go straight through
 * RoomPlayModule or NetWorkcCon, and the test reads the hint or the gold text that follows. The
 * bet per hit is 10.
 */
using GopherServer;
using UnityEngine;
using Xunit;

// 房间里的奖金池和抽奖、转盘、夺宝、鼠潮、比赛入口、地鼠来袭和说话
[Collection("Engine")]
public class RoomBonusTests : RoomFlow
{
    /// <summary>
    /// Path prefix of the free-draw button in the room.
    /// </summary>
    const string Pool = Room + "rectFreeDraw/btnFreeDraw/";

    // 进房间后再来一只这一行的地鼠(第二个坑)，返回它的路径
    string NextGopher(int row)
    {
        // Every later gopher comes from this row, and a second hole is allowed so it spawns at
        // hole 2.
        game.Rooms.Draw = () => TGopherHelper.GetRow(row);
        game.Rooms.MaxGophers = 2;
        string path = Room + "GopherSpwan/2/dishu" + row;
        RunUntil(path);
        Wait(0.5f);
        return path;
    }

    [Fact]
    public void KillingTheBonusGopherSpinsTheWheelAndGrowsThePoolByTheBet()
    {
        // Every gopher is row 10, and every hit kills.
        game.Rooms.Draw = () => TGopherHelper.GetRow(10);
        game.Rooms.Kills = gopher => true;
        EnterRoom("13910040001");
        Click(Room + "GopherSpwan/1/dishu10");
        // 奖金鼠：下注 10 进奖金池，击杀数 1；转盘鼠：80 倍的奖励由转盘付
        RunUntil(Pool + "unFreeDraw/txtFishCount text=\"1/5\"");
        RunUntil(Pool + "txtPoolGold text=\"10\"");
        RunUntil(Room + "top/lotteryTurntable(Clone)/txtMultiple text=\"x80\"");
        RunUntil(Room + "top/lotteryTurntable(Clone)/txtGold text=\"800\"");
        // 10000 − 10 bet + 800 from the wheel (80 × 10) = 10790, the same in the record.
        RunUntil(SelfGold + "\"10790\"");
        Assert.Equal(10790, Record("13910040001").Currency);
    }

    [Fact]
    public void TheBombGopherOpensTheTreasureGameWhichPaysThePickTimesTheBet()
    {
        game.Rooms.Kills = gopher => true;
        EnterRoom("13910040003");
        RoomPlayModule module = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
        // 还没开夺宝就结算：错误码 1
        module.TreasureGameBalanceReq(1, new sbyte[] { 0 });
        // Settling before any treasure game gets error code 1.
        RunUntil(Hint + "\"操作失败(错误码 1)\"");
        Click(NextGopher(9));
        RunUntil(Room + "top/AgateForeshowUI(Clone)");
        RunUntilGone(Room + "top/AgateForeshowUI(Clone)");
        // 炸弹鼠自己的奖励进夺宝；它的范围击杀带走的小灰鼠(2 x 10)立即付
        Assert.Equal(10010, Record("13910040003").Currency);
        // 夺宝界面(AgateMainUI)不在本版本：像它一样结算。宝物是地鼠表 11 行的倍数：下标 11 不是宝物(错误码 2)，下标 10 是鼠王的 100 倍
        module.TreasureGameBalanceReq(1, new sbyte[] { 11 });
        RunUntil(Hint + "\"操作失败(错误码 2)\"");
        module.TreasureGameBalanceReq(1, new sbyte[] { 10 });
        // Index 10 pays 100 × 10 bet = 1000, so 10010 + 1000 = 11010.
        RunUntil(SelfGold + "\"11010\"");
        Assert.Equal(1000, module.WinCurrency);
    }

    [Fact]
    public void TheDrawPaysThePoolOnceEnoughBonusGophersAreKilled()
    {
        PlayerRecord record = Record("13910040004");
        record.BonusPool = 1234;
        // These are set before EnterRoom, so the room shows 4 of 5 kills and a pool of 1234.
        record.BonusCount = 4;
        EnterRoom("13910040004");
        RunUntil(Pool + "unFreeDraw/txtFishCount text=\"4/5\"");
        // 抽奖界面(FishFreeDrawUI)不在本版本：像它一样发抽奖请求
        SingleLeon<NetWorkcCon>.Instance.SendBonusWheelReq();
        // At 4 of 5 the draw is refused with error code 1.
        RunUntil(Hint + "\"操作失败(错误码 1)\"");
        record.BonusCount = 5;
        SingleLeon<NetWorkcCon>.Instance.SendBonusWheelReq();
        // At 5 of 5 the draw pays the whole pool, 10000 + 1234 = 11234, and the pool goes back to
        // 0.
        RunUntil(SelfGold + "\"11234\"");
        RunUntil(Pool + "txtPoolGold text=\"0\"");
        Assert.Equal(0, record.BonusPool);
        Assert.Equal(11234, record.Currency);
    }

    [Fact]
    public void ATideFillsTheHolesWithGophersThatTalk()
    {
        // Each tide lasts 1000 ms.
        game.Rooms.TideMs = 1000;
        EnterRoom("13910040005");
        // 每次鼠潮 8 只小灰鼠填满空坑，出生时各有一半机会说话
        const string talk = Room + "fishTalk/fishTalk/Font text=";
        for (int tide = 1; ; tide++)
        {
            Click(Room + "tideTest");
            // The room's first gopher is id 1, so tide t spawns ids 8t − 6 to 8t + 1. Tide 1 gives
            // ids 2 to 9, and 8t + 1 is the tide's last gopher.
            RunUntil(Room + "GopherSpwan/" + (8 * tide + 1) + "/dishu1");
            Wait(0.2f);
            if (EngineLoop.DescribeScreen().Contains(talk))
            {
                break;
            }
            // The loop gives up after 6 tides without a talking gopher.
            Assert.True(tide < 6, "no gopher of the tides talked");
            // 这次的鼠潮(1 秒)走光了再召唤下一次
            for (int id = 8 * tide - 6; id <= 8 * tide + 1; id++)
            {
                RunUntilGone(Room + "GopherSpwan/" + id + "/");
            }
        }
    }

    [Fact]
    public void TheMatchesAreNotOpenInTheLobby()
    {
        EnterLobby("13910040006");
        Click("GreatHallUI/gameItem/Athletics");
        // The match entry only shows the not-yet-open hint.
        RunUntil(Hint + "\"暂未开放\"");
    }

    [Fact]
    public void TheGopherKingIsAnnouncedWhenItComes()
    {
        EnterRoom("13910040007");
        NextGopher(11);
        // Row 11's arrival shows its name and a multiple of 100 in the announcement effect.
        string screen = RunUntil(Room + "effect/faObjComeItem/boss/txtFishName text=\"[鼠王]\"");
        Assert.Contains(Room + "effect/faObjComeItem/boss/txtFishMultiple text=\"100\"", screen);
    }
}
