/*
 * End-to-end tests for three room features: the timing of bosses, an area gopher's chain kill, and
 * the laser gun. Each test drives the engine loop through a fresh account's quick play, then
 * checks the screen text and the server-side player record. Each test changes the room settings it
 * inherits from RoomFlow before QuickPlay, because those settings decide what the room spawns and
 * whether a blow kills.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

// 房间里的boss、范围地鼠的连锁击杀、能量炮
[Collection("Engine")]
public class RoomBossTests : RoomFlow
{
    /// <summary>
    /// Screen path of the laser countdown text on the player's own seat; tests append the quoted
    /// text they wait for.
    /// </summary>
    const string Laser = Room + "fishRoomPlayersProperty/site0/SelfSite(Clone)/Eff_LaserGun(Clone)/tips/timeCount text=";

    /// <summary>
    /// The client's room module, read for the next boss id and the time left until that boss.
    /// </summary>
    static RoomPlayModule Module => SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();

    [Fact]
    public void TheBossComesAtTheTimeTheRoomGaveThenTheNextRowIsNext()
    {
        // A 3000 ms boss interval keeps the wait short. The due time comes from the module's own
        // countdown, so the test checks that the boss arrives no earlier than the client said.
        game.Rooms.BossEveryMs = 3000;
        QuickPlay("13910030001");
        Assert.Equal(1, Module.GetNextBossId());
        DateTime due = TimeController.GetServerDateTime() + Module.GetNextBossTime();
        RunUntil(Room + "effect/faObjComeItem/worldBoss_1");
        Assert.True(TimeController.GetServerDateTime() >= due);
        // Once the first boss has come, the module must move on to the next row, id 2.
        RunUntil(() => Module.GetNextBossId() == 2);
    }

    [Fact]
    public void AnAreaGopherKilledTakesTheOthersUpWithItAndPaysForEach()
    {
        // 小灰鼠 2 倍、小白鼠 3 倍、炸弹鼠 50 倍(范围地鼠)，之后都是小灰鼠
        int drawn = 0;
        // Interlocked.Increment yields 1, 2, 3, 4, 5 and so on, and Math.Min caps it at 4. The
        // rows drawn are therefore 1, 2 and 9, then 1 for every later gopher.
        game.Rooms.Draw = () => TGopherHelper.GetRow(new[] { 1, 2, 9, 1 }[Math.Min(Interlocked.Increment(ref drawn), 4) - 1]);
        game.Rooms.MaxGophers = 3;
        game.Rooms.Kills = gopher => true;
        QuickPlay("13910030002");
        // Hole 3 holds the third draw, row 9, which is the area gopher.
        RunUntil(Room + "GopherSpwan/3/dishu9");
        Wait(0.5f);
        Click(Room + "GopherSpwan/3/dishu9");
        // 下注 10：另两只 (2 + 3) x 10 立即付，炸弹鼠自己的 50 倍进夺宝
        RunUntil(SelfGold + "\"10040\"");
        // All three holes must empty: the two others go down with the area gopher.
        RunUntilGone(Room + "GopherSpwan/1/");
        RunUntilGone(Room + "GopherSpwan/2/");
        RunUntilGone(Room + "GopherSpwan/3/");
        // 10040 = the 10000 start, minus the 10 bet, plus the 50 paid for the other two.
        Assert.Equal(10040, Record("13910030002").Currency);
    }

    [Fact]
    public void AnOtherGopherKilledLeavesTheOthersUp()
    {
        // Two row-1 gophers stand; killing the one in hole 1 must leave hole 2 standing.
        game.Rooms.MaxGophers = 2;
        game.Rooms.Kills = gopher => true;
        QuickPlay("13910030003");
        RunUntil(Room + "GopherSpwan/2/dishu1");
        Wait(0.5f);
        Click(Gopher);
        // 10010 = 10000 - 10 bet + 2 x 10.
        RunUntil(SelfGold + "\"10010\"");
        RunUntilGone(Gopher);
        Assert.Contains(Room + "GopherSpwan/2/dishu1", EngineLoop.DescribeScreen());
    }

    [Fact]
    public void TheBlowsFillTheLaserWhichTakesAShotOfEnergyAndFiresAfterItsCountdown()
    {
        // 490 plus the 10 energy from one blow reaches the 500 of one shot.
        Record("13910030004").LaserEnergy = 490;
        QuickPlay("13910030004");
        // 一锤下注 10 攒 10 能量：500 = 锤子 10 x 50，够一发
        Click(Gopher);
        RunUntil(Room + "LaserGun/Text text=\"1\"");
        Click(Room + "LaserGun");
        RunUntil(Laser + "\"(9秒后将自动发射)\"");
        // Firing spends the shot at once: the count reads 0 and the record holds 0 before the
        // countdown ends.
        Assert.Contains(Room + "LaserGun/Text text=\"0\"", EngineLoop.DescribeScreen());
        Assert.Equal(0, Record("13910030004").LaserEnergy);
        RunUntilGone(Room + "fishRoomPlayersProperty/site0/SelfSite(Clone)/Eff_LaserGun(Clone)");
        // The effect leaves with no hint on screen, so the shot was not refused.
        Assert.DoesNotContain(Hint, EngineLoop.DescribeScreen());
    }

    [Fact]
    public void TheLaserIsRefusedWhenTheEnergyIsShortOfAShot()
    {
        Record("13910030005").LaserEnergy = 500;
        QuickPlay("13910030005");
        RunUntil(Room + "LaserGun/Text text=\"1\"");
        // The record drops below one shot behind the client's back while the client still shows 1;
        // the server goes by the record.
        Record("13910030005").LaserEnergy = 499;
        Click(Room + "LaserGun");
        RunUntil(Hint + "\"操作失败(错误码 1)\"");
        Assert.DoesNotContain("Eff_LaserGun", EngineLoop.DescribeScreen());
        Assert.Equal(499, Record("13910030005").LaserEnergy);
    }
}
