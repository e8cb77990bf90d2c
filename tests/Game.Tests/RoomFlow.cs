/*
 * Shared base for the room tests. Its constructor speeds up the room's timers and fixes what
 * spawns and whether blows kill. Two entry helpers bring an account from the lobby into a room,
 * through either the classic game select or quick play, and wait until the first gopher can be
 * clicked. RunUntilGone is the opposite of RunUntil: it polls until a text leaves the screen.
 */
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Xunit;

// 房间流程测试的基类：进房间，房间节奏加快
public abstract class RoomFlow : GameFlow
{
    protected const string Room = "GopherCommonUI/";
    protected const string SelfGold = Room + "fishRoomPlayersProperty/site0/PlayerData/Bg2/Gold/txtGold text=";
    protected const string Gopher = Room + "GopherSpwan/1/dishu1";
    protected const string Hint = "HintMsg/txtHint text=";

    // 房间节奏加快：一只小灰鼠(2倍)很快出现且一直在，打不死，没有机器人
    protected RoomFlow()
    {
        // Defaults a test may override before entering: one row-1 gopher every 100 ms, each living
        // 60 s, at most one at a time. Robots wait 600 s before joining, and no blow ever kills.
        game.Rooms.TickMs = 20;
        game.Rooms.GopherEveryMs = 100;
        game.Rooms.GopherLifeMs = 60000;
        game.Rooms.MaxGophers = 1;
        game.Rooms.RobotJoinMs = 600000;
        game.Rooms.Draw = () => TGopherHelper.GetRow(1);
        game.Rooms.Kills = gopher => false;
    }

    // 大厅 -> 经典打地鼠(大厅进场地时已坐进新手场，在线人数 1) -> 新手场，等第一只地鼠能点
    protected void EnterRoom(string phone)
    {
        EnterLobby(phone);
        Click("GreatHallUI/gameItem/Classics");
        RunUntil("GameSelectUI/roomItem/btnGame1/People/Font text=\"1\"");
        Wait(0.6f);
        Click("GameSelectUI/roomItem/btnGame1");
        RunUntil(Gopher);
        Wait(0.5f);
    }

    // 大厅 -> 快速开始，等第一只地鼠能点
    protected void QuickPlay(string phone)
    {
        EnterLobby(phone);
        Click("GreatHallUI/DownUI/btnQuickPlay");
        RunUntil(Gopher);
        Wait(0.5f);
    }

    protected static void RunUntilGone(string text, double seconds = 10)
    {
        // The timeout is wall-clock time from the stopwatch, not game time. Each pass runs one
        // 1/30 s frame and sleeps 5 ms. With the default of 10 s, the assert fails and names the
        // text once ten real seconds pass.
        var clock = Stopwatch.StartNew();
        while (EngineLoop.DescribeScreen().Contains(text))
        {
            Assert.True(clock.Elapsed.TotalSeconds < seconds, "still on screen: " + text);
            EngineLoop.RunFrame(1f / 30f);
            Thread.Sleep(5);
        }
    }
}
