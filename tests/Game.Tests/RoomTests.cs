/*
 * Room tests from choosing a room to leaving: seating and the first gopher, kill payouts, refused
 * blows and bets, robots, entry limits, gopher lifetime, and relief gold. Each test uses its own
 * account so that server records don't mix. SeatTests sits outside the engine collection and
 * checks the static seat mapping, which turns the table so the player sits at the bottom.
 */
using System;
using GopherServer;
using UnityEngine;
using Xunit;

// 地鼠房间：选场、快速开始、进房间、地鼠出现和离开、锤击和奖励、下注、倍击、机器人、救济金、离开
[Collection("Engine")]
public class RoomTests : RoomFlow
{
    [Fact]
    public void ChoosingARoomSeatsThePlayerAndAGopherArrives()
    {
        EnterRoom("13900090001");
        string screen = EngineLoop.DescribeScreen();
        // A new account sits with 10000 gold, bet 10 and a row-1 gopher.
        Assert.Contains(SelfGold + "\"10000\"", screen);
        Assert.Contains(Room + "down/SiteSelf/Image (1)/txtGunMultiple text=\"10\"", screen);
        Assert.Contains(Gopher + "/name text=\"小灰鼠\"", screen);
    }

    [Fact]
    public void AKillPaysTheBetTimesTheGopherMultipleToTheSeatAndRemovesIt()
    {
        game.Rooms.Kills = gopher => true;
        QuickPlay("13900090002");
        // 2倍击：下注 10 x 2，小灰鼠 2 倍，奖励 40
        Click(Room + "selectRate/rateParts/rate2");
        RunUntil(Room + "selectRate/txtCurRate text=\"2倍\"");
        Click(Gopher);
        // 10020 = 10000 - 20 spent (bet 10 x 2) + 40 paid.
        RunUntil(SelfGold + "\"10020\"");
        RunUntilGone(Room + "GopherSpwan/1/");
        Assert.Equal(10020, Record("13900090002").Currency);
    }

    [Fact]
    public void AHitWithTooLittleGoldForTheBetIsRefused()
    {
        // 100 at entry is what the client shows. Dropping the record to 5, below the bet of 10,
        // makes the server refuse while the screen keeps 100.
        Record("13900090003").Currency = 100;
        EnterRoom("13900090003");
        Record("13900090003").Currency = 5;
        Click(Gopher);
        RunUntil(Hint + "\"操作失败(错误码 1)\"");
        Assert.Contains(SelfGold + "\"100\"", EngineLoop.DescribeScreen());
        Assert.Equal(5, Record("13900090003").Currency);
    }

    [Fact]
    public void TheBetChangesWithinTheRoomAndTheUnlockedHammerOnly()
    {
        // Unlock level 20 lets the bet rise from 10 to 20 but no further.
        Record("13900090004").UnlockGun = 20;
        EnterRoom("13900090004");
        const string bet = Room + "fishRoomPlayersProperty/site0/SelfSite(Clone)/txtGunMultiple text=";
        Click(Room + "down/SiteSelf/btnAdd");
        RunUntil(bet + "\"20\"");
        // 再加是 50：房间允许，但锤子只解锁到 20
        Wait(0.4f);
        Click(Room + "down/SiteSelf/btnAdd");
        RunUntil(Hint + "\"操作失败(错误码 1)\"");
        Assert.Contains(bet + "\"20\"", EngineLoop.DescribeScreen());
    }

    [Fact]
    public void ARobotSitsDownAndPlaysOnItsSeat()
    {
        // Robots join at once and hit every 50 ms.
        game.Rooms.RobotJoinMs = 0;
        game.Rooms.RobotHitEveryMs = 50;
        EnterRoom("13900090005");
        const string seat = Room + "fishRoomPlayersProperty/site1/";
        // Waiting for site1's gold to read 9990 confirms that a robot sat there and played.
        RunUntil(seat + "PlayerData/Bg/Gold/txtGold text=\"9990\"");
        Click(seat + "OtherSite_0_1(Clone)/btnRoomPlayerInfo");
        RunUntil(seat + "OtherSite_0_1(Clone)/imgRoomPlayerInfo/txtName text=\"机器人");
    }

    [Fact]
    public void LeavingReturnsToTheLobbyWithTheGoldTheRoomLeft()
    {
        EnterRoom("13900090006");
        Click(Gopher);
        // Blows never kill under the base defaults, so one blow leaves 10000 - 10 = 9990.
        RunUntil(SelfGold + "\"9990\"");
        Click(Room + "btnQuit");
        RunUntil("LeaveGameUI/TxtAward");
        Click("LeaveGameUI/btnOK");
        // The lobby shows the same 9990 the room left, and so does the record.
        RunUntil("GreatHallUI/TapUI/Details/Coin/CoinShowText text=\"9990\"");
        Assert.Equal(9990, Record("13900090006").Currency);
    }

    [Fact]
    public void BackFromGameSelectThenLogOutReachesTheLoginScreen()
    {
        EnterLobby("13900090010");
        Click("GreatHallUI/gameItem/Classics");
        RunUntil("GameSelectUI/roomItem/btnGame1/People/Font text=\"1\"");
        // 选场界面的GetReadyReq应答后IsInFishingGame已设，返回键不清它
        RunUntil(() => GameDefine.IsInFishingGame);
        Wait(0.6f);
        Click("GameSelectUI/BtnBack");
        RunUntilGone("GameSelectUI/");
        Wait(1.5f);
        LogOut();
    }

    [Fact]
    public void ARoomTheHammerOrGoldCannotEnterShowsTheHint()
    {
        // 50 gold is too little for quick play and for room 1; room 2 also needs the 20-fold
        // unlock. Each refusal shows its own tip.
        Record("13900090007").Currency = 50;
        EnterLobby("13900090007");
        Click("GreatHallUI/DownUI/btnQuickPlay");
        RunUntil("GameTipUI/txtTip text=\"金币不足！\"");
        Click("GreatHallUI/gameItem/Classics");
        RunUntil("GameSelectUI/roomItem/btnGame2");
        Wait(0.6f);
        Click("GameSelectUI/roomItem/btnGame2");
        RunUntil("GameTipUI/txtTip text=\"至少解锁20倍炮台才可进入游戏！\"");
        Wait(0.6f);
        Click("GameSelectUI/roomItem/btnGame1");
        RunUntil("GameTipUI/txtTip text=\"金币不足\"");
    }

    [Fact]
    public void AGopherLeavesItsHoleWhenItsTimeIsUp()
    {
        // Gophers live 1.5 s and the next one comes only after 600 s, so hole 1 must empty by
        // itself.
        game.Rooms.GopherLifeMs = 1500;
        game.Rooms.GopherEveryMs = 600000;
        EnterRoom("13900090008");
        RunUntilGone(Room + "GopherSpwan/1/");
    }

    [Fact]
    public void ReliefGoldTopsUpAnEmptySeatAsOftenAsTheDayAllows()
    {
        PlayerRecord record = Record("13900090009");
        // Two reliefs are already taken today, so the first claim is refused with code 2.
        record.Currency = 100;
        record.ReliefCount = 2;
        record.ReliefDay = DateTime.Today;
        EnterRoom("13900090009");
        // 自动出锤把 100 金币打光，座位上出现救济金
        Click(Room + "togAuto");
        RunUntil(SelfGold + "\"0\"");
        const string relief = Room + "fishRoomPlayersProperty/site0/SelfSite(Clone)/relief/btnGetRelief";
        RunUntil(relief);
        Click(relief);
        RunUntil(Hint + "\"操作失败(错误码 2)\"");
        // 今天还能领：补到限额 1000，救济金面板收起
        record.ReliefCount = 0;
        Click(relief);
        // Relief tops the seat up to 1000, and the panel closes.
        RunUntil(SelfGold + "\"1000\"");
        RunUntilGone(relief);
        Assert.Equal(1000, record.Currency);
    }
}

// 座位换算：自己坐上方(服务器 2、3 号位)时整桌转过来
public class SeatTests
{
    [Fact]
    public void SeatsTurnSoThePlayerSitsAtTheBottom()
    {
        // With server seat 1, seat 3 stays 3.
        SeatController.SetMyServerSeatPosition(1);
        Assert.Equal(3, SeatController.ConvertServerSeatPositionToClient(3));
        // With server seat 2, the seats turn by two: 2 becomes 0, 3 becomes 1 and 0 becomes 2.
        SeatController.SetMyServerSeatPosition(2);
        Assert.Equal(0, SeatController.ConvertServerSeatPositionToClient(2));
        Assert.Equal(1, SeatController.ConvertServerSeatPositionToClient(3));
        Assert.Equal(2, SeatController.ConvertServerSeatPositionToClient(0));
    }
}
