/*
 * Tests of the room items: how their counts come off the record, their cooldown, use after a
 * rewarded ad when none is held, and what other seats and later arrivals see. The nested
 * OtherPlayer speaks the game protocol directly over TCP as a second player in the same room. This
 * lets a test have another seat use items while the engine-driven client watches. Held reads the
 * record for item id 1 with a given sub id. Hold, RunUntilSeen and OtherSeat wait on real time or
 * on regex matches against the screen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using DRAROZA;
using GopherServer;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

// 房间道具：冰冻、锁定、召唤、狂暴、分身、倍击、弹头；数量、冷却、没有时看广告、别的座位、后进房间的人看到的
[Collection("Engine")]
public class RoomItemsTests : RoomFlow
{
    const string Items = Room + "items/";

    /// <summary>
    /// List.Find returns null when the record has no such entry, which is how a used-up item shows.
    /// </summary>
    static CLPFDfdL_ItemInfo Held(PlayerRecord record, int subId)
    {
        return record.Items.Find(i => i.item_id == 1 && i.item_sub_id == subId);
    }

    [Fact]
    public void FreezeHoldsTheGophersPastTheirTimeAndTakesOneFromTheRecord()
    {
        // Gophers live 4 s, less than the 4.5 s held below, so only the freeze can keep one on
        // screen.
        game.Rooms.GopherLifeMs = 4000;
        EnterRoom("13910020101");
        Click(Items + "btnItem_1_1");
        // The button's count and the record must both read 4 after one use.
        RunUntil(Items + "btnItem_1_1/txtCount text=\"4\"");
        RunUntil(Room + "frozenEff");
        // 4 秒的地鼠，冰冻 10 秒里不走
        Hold(4.5);
        Assert.Contains(Gopher, EngineLoop.DescribeScreen());
        Assert.Equal(4, Held(Record("13910020101"), 1).item_count);
    }

    [Fact]
    public void AnItemNoneLeftIsUsedAfterTheRewardedAdAndTakesNothing()
    {
        EnterRoom("13910020102");
        // 召唤：一个没有，看广告后使用，多来一只地鼠(平时最多一只)
        Click(Items + "btnItem_1_3");
        // A second hole fills although MaxGophers is 1, and the button carries imgNeed. The record
        // still holds no sub id 3, so nothing was taken.
        string screen = RunUntil(Room + "GopherSpwan/2/");
        Assert.Contains(Items + "btnItem_1_3/imgNeed", screen);
        Assert.Null(Held(Record("13910020102"), 3));
    }

    [Fact]
    public void AnItemCoolsDownForItsTableCdAndTheLastOneShowsZero()
    {
        // Edits the shared lock row in the table: cooldown 1500 ms and EffectParam[0] 500. The
        // finally block restores both so that later tests see the table unchanged.
        TItemConfig row = TGameItemHelper.GetRow(1, 2);
        int cd = row.Cd;
        JToken lasts = row.EffectParam[0];
        row.Cd = 1500;
        row.EffectParam[0] = 500;
        try
        {
            // Two held, so the first use leaves 1 and the second leaves 0.
            Held(Record("13910020103"), 2).item_count = 2;
            EnterRoom("13910020103");
            const string locking = Room + "fishRoomPlayersProperty/site0/SelfSite(Clone)/eff_locking";
            Click(Items + "btnItem_1_2");
            RunUntil(Items + "btnItem_1_2/txtCount text=\"1\"");
            RunUntil(locking);
            RunUntilGone(locking);
            // 锁定已结束，冷却还没过：不用
            Click(Items + "btnItem_1_2");
            // 0.3 s after the lock ended is still inside the 1500 ms cooldown, so the click must
            // take nothing.
            Hold(0.3);
            Assert.Equal(1, Held(Record("13910020103"), 2).item_count);
            // A further 1.5 s is past the cooldown, so the next click uses the last one.
            Hold(1.5);
            Click(Items + "btnItem_1_2");
            RunUntil(Items + "btnItem_1_2/txtCount text=\"0\"");
            RunUntil(locking);
            // Using the last one removes the record's entry, so Held returns null while the button
            // shows 0.
            Assert.Null(Held(Record("13910020103"), 2));
        }
        finally
        {
            row.Cd = cd;
            row.EffectParam[0] = lasts;
        }
    }

    [Fact]
    public void AWarheadHeldOpensTheCountScreenAndNoneHeldGoesOffAfterTheAd()
    {
        Record("13910020104").Items.Add(new CLPFDfdL_ItemInfo { item_id = 1, item_sub_id = 7, item_count = 2 });
        EnterRoom("13910020104");
        var log = new List<string>();
        // Collects Unity log lines so the test can wait on the panel manager's message.
        Application.logMessageReceived += (text, stack, type) => log.Add(text);
        Click(Items + "btnBomb");
        Wait(0.4f);
        // 有弹头：选数量的界面(NuclearBombCountUI)不在这个版本里
        Click(Items + "btnBomb/btnItem_1_7");
        RunUntil(() => log.Contains("PanelManager: NuclearBombCountUI is not in this build"));
        Wait(0.4f);
        // Sub id 8 is not held, so it goes off after the ad, and the held sub id 7 count stays at
        // 2.
        Click(Items + "btnBomb/btnItem_1_8");
        RunUntil(Room + "effect/Effect_Boom_UI/BombDrop/Eff_dantou_08");
        Assert.Equal(2, Held(Record("13910020104"), 7).item_count);
    }

    [Fact]
    public void TheOtherSeatsShowTheItemsInUseAndALaterArrivalSeesThem()
    {
        // Stays in the lobby: the other player uses freeze and lock before this client joins, so
        // the client can only learn of them on entering.
        EnterLobby("13910020105");
        using var other = new OtherPlayer(game.Port, "items-other-1");
        other.Ask<CLPFDfdL_ItemUseAck>(UseReq(1));
        other.Ask<CLPFDfdL_ItemUseAck>(UseReq(2));
        // 后进房间：冰冻和那个座位的锁定还在(GetReadyAck 的 item_using_array)
        Click("GreatHallUI/DownUI/btnQuickPlay");
        RunUntil(Room + "frozenEff");
        RunUntilSeen(OtherSeat("eff_locking"));
        // 在房间里：那个座位用狂暴(SeatItemUsedNtf)
        Assert.Equal(0, other.Ask<CLPFDfdL_ItemUseAck>(UseReq(4)).errcode);
        RunUntilSeen(OtherSeat("eff_rage"));
    }

    [Fact]
    public void AnotherSeatsWarheadKillsTheLockedGopherAndPaysItsMultipleTimesTheBet()
    {
        // The other player's record, looked up by its device id, gets two sub id 6 warheads before
        // that player connects.
        PlayerRecord record = game.Players.Get("device:items-other-2");
        record.Items.Add(new CLPFDfdL_ItemInfo { item_id = 1, item_sub_id = 6, item_count = 2 });
        EnterRoom("13910020106");
        using var other = new OtherPlayer(game.Port, "items-other-2");
        // 不够：要 3 个只有 2 个
        Assert.Equal(1, other.Ask<CLFRChojiDishu_WarheadLockAck>(LockReq(3)).errcode);
        Assert.Equal(0, other.Ask<CLFRChojiDishu_WarheadLockAck>(LockReq(1)).errcode);
        RunUntil(Room + "effect/Effect_Boom_UI/BombDrop/Eff_dantou_06");
        Assert.Equal(0, other.Ask<CLFRChojiDishu_WarheadBoomAck>(new CLFRChojiDishu_WarheadBoomReq()).errcode);
        RunUntilGone(Room + "GopherSpwan/1/");
        // 小灰鼠 2 倍 x 下注 10
        Assert.Equal(Players.StartCurrency + 20, record.Currency);
        Assert.Equal(1, Held(record, 6).item_count);
        // One warhead remains, and a second boom without a new lock is refused with 1.
        Assert.Equal(1, other.Ask<CLFRChojiDishu_WarheadBoomAck>(new CLFRChojiDishu_WarheadBoomReq()).errcode);
    }

    // 跑帧，真实时间过去这么久
    static void Hold(double seconds)
    {
        // The stopwatch measures real time while RunUntil runs frames; the 5 extra seconds keep
        // RunUntil's own timeout above the hold.
        var clock = Stopwatch.StartNew();
        RunUntil(() => clock.Elapsed.TotalSeconds >= seconds, seconds + 5);
    }

    static void RunUntilSeen(string pattern)
    {
        string screen = null;
        // The predicate stores the screen it last checked, so a timeout message shows what was on
        // screen.
        RunUntil(() => Regex.IsMatch(screen = EngineLoop.DescribeScreen(), pattern), 10, () => "not on screen: " + pattern + "\n" + screen);
    }

    static string OtherSeat(string effect)
    {
        // Matches any of seats 0 to 3 whose other-seat clone name is digits and underscores; the
        // parentheses are escaped for the regex.
        return "GopherCommonUI/fishRoomPlayersProperty/site[0-3]/OtherSite_[0-9_]+\\(Clone\\)/" + effect;
    }

    static CLPFDfdL_ItemUseReq UseReq(int subId)
    {
        // One of item id 1 with the given sub id, for group 1 and service 1.
        return new CLPFDfdL_ItemUseReq { item = new CLPFDfdL_ItemInfo { item_id = 1, item_sub_id = subId, item_count = 1 }, group_id = 1, service_id = 1 };
    }

    static CLFRChojiDishu_WarheadLockReq LockReq(int count)
    {
        // Locks count sub id 6 warheads on fish id 1.
        return new CLFRChojiDishu_WarheadLockReq { item_id = 1, item_sub_id = 6, item_count = count, fish_id = 1 };
    }

    // 同一房间里的另一位玩家：直接按协议和游戏服务器说话(游客登录，进新手场 0 号房间，准备好)
    sealed class OtherPlayer : IDisposable, INetReactor
    {
        /// <summary>
        /// Decoders for the message families this player can receive; dispatch hands each frame
        /// read to them.
        /// </summary>
        static readonly INetResponser[] Responsers =
        {
            new ClientGameSBResponserBase(),
            new ClientPBResponserBase(),
            new ClientGopherMainResponserBase(),
            new ClientGopherRoomResponserBase(),
        };

        readonly TcpClient tcp;
        /// <summary>
        /// The last message handed to onRecvMsg; Ask checks it after each frame.
        /// </summary>
        INetProtocol received;

        public OtherPlayer(int port, string device)
        {
            // Each read on the stream waits at most 10 s.
            tcp = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 10000 };
            // Handshake, login, site, game and ready run in this order, each waiting for its ack.
            // The handshake's random key is needed to encode the login token.
            int key = Ask<CLGTDishuBt_HandAck>(new CLGTDishuBt_HandReq { device = device, channel = "", country = "", language = "" }).random_key;
            Ask<CLGTDishuBt_LoginAck>(new CLGTDishuBt_LoginReq { login_type = 1, token = GameObjTool.CA3Encode(device + ",", key) });
            Ask<CLFMChojiDishu_EnterSiteAck>(new CLFMChojiDishu_EnterSiteReq { site_id = 1 });
            Ask<CLFRChojiDishu_EnterGameAck>(new CLFRChojiDishu_EnterGameReq { config_id = 1, room_id = 0, seat_id = -1 });
            Ask<CLFRChojiDishu_GetReadyAck>(new CLFRChojiDishu_GetReadyReq());
        }

        // 发请求，读到它的应答为止(路过的通知不管)
        public T Ask<T>(INetProtocol request) where T : class, INetProtocol
        {
            byte[] frame = NetHelper.packFrame(request);
            tcp.GetStream().Write(frame, 0, frame.Length);
            while (true)
            {
                // Reads and dispatches one frame per pass. The loop continues until the last
                // message given to onRecvMsg is a T, so notifications that arrive in between are
                // passed over.
                NetHelper.dispatch(NetHelper.readFrame(tcp.GetStream()), Responsers, this);
                if (received is T answer)
                {
                    return answer;
                }
            }
        }

        public void onRecvMsg(INetProtocol proto)
        {
            received = proto;
        }

        public void Dispose()
        {
            tcp.Dispose();
        }
    }
}
