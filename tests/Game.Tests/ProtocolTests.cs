/*
 * Round-trips protocol messages through their own toBinary and the responser bases'
 * processPackage, with no socket. Wire writes a message into a fresh reader, dropping its last cut
 * bytes. processPackage reads from that reader, calls the matching onRecv override, and passes the
 * message to the reactor when one is given. For a main id it does not own, it returns false with
 * null. Each hook class overrides one handler so it can keep the message it got.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DRAROZA;
using Xunit;

public class ProtocolTests
{
    class Reactor : INetReactor
    {
        /// <summary>
        /// Messages in the order the dispatcher handed them over.
        /// </summary>
        public List<INetProtocol> Got = new List<INetProtocol>();

        public void onRecvMsg(INetProtocol proto)
        {
            Got.Add(proto);
        }
    }

    class RoomHooks : ClientGopherRoomResponserBase
    {
        public CLFRChojiDishu_HitAck Hit;

        public override void onRecv_CLFRChojiDishu_HitAck(CLFRChojiDishu_HitAck proto)
        {
            Hit = proto;
        }
    }

    class MainHooks : ClientGopherMainResponserBase
    {
        public CLFMChojiDishu_EnterSiteAck Enter;

        public override void onRecv_CLFMChojiDishu_EnterSiteAck(CLFMChojiDishu_EnterSiteAck proto)
        {
            Enter = proto;
        }
    }

    class PlatformHooks : ClientPBResponserBase
    {
        public CLPFDfdL_PlayerNicknameQueryAck Nick;

        public override void onRecv_CLPFDfdL_PlayerNicknameQueryAck(CLPFDfdL_PlayerNicknameQueryAck proto)
        {
            Nick = proto;
        }
    }

    class GateHooks : ClientGameSBResponserBase
    {
        public CLGTDishuBt_HandAck Hand;

        public override void onRecv_CLGTDishuBt_HandAck(CLGTDishuBt_HandAck proto)
        {
            Hand = proto;
        }
    }

    static BinaryReader Wire(INetProtocol proto, int cut = 0)
    {
        var ms = new MemoryStream();
        proto.toBinary(new BinaryWriter(ms));
        byte[] bytes = ms.ToArray();
        // Leaves out the last cut bytes to stand for a message that arrived short.
        return new BinaryReader(new MemoryStream(bytes, 0, bytes.Length - cut));
    }

    [Fact]
    public void RoomMessageComesBackThroughTheRoomDispatcher()
    {
        // item_len and related_fish_len match the arrays set below, because the lengths are
        // written as their own fields.
        var ack = new CLFRChojiDishu_HitAck { errcode = 0, is_boom = 1, currency_delta = 1500, item_len = 1, related_fish_len = 2, energy_delta = 7 };
        ack.items = new[] { new CLFRChojiDishu_ItemInfo { item_id = 3, item_count = 2 } };
        ack.related_fish_array = new[] { 11, 12 };
        var hooks = new RoomHooks();
        var reactor = new Reactor();

        // The same object must reach the override, the reactor and the out value.
        Assert.True(hooks.processPackage(Wire(ack), reactor, out INetProtocol got));

        var hit = Assert.IsType<CLFRChojiDishu_HitAck>(got);
        Assert.Same(hit, hooks.Hit);
        Assert.Same(hit, reactor.Got[0]);
        Assert.Equal(1500, hit.currency_delta);
        Assert.Equal(7, hit.energy_delta);
        Assert.Equal(3, hit.items[0].item_id);
        Assert.Equal(new[] { 11, 12 }, hit.related_fish_array);
    }

    [Fact]
    public void LobbyPlatformAndGatewayMessagesComeBackThroughTheirDispatchers()
    {
        var main = new MainHooks();
        // A null reactor is accepted; the override still receives the message.
        Assert.True(main.processPackage(Wire(new CLFMChojiDishu_EnterSiteAck { errcode = -2 }), null, out INetProtocol a));
        Assert.Equal(-2, main.Enter.errcode);

        var platform = new PlatformHooks();
        var reactor = new Reactor();
        Assert.True(platform.processPackage(Wire(new CLPFDfdL_PlayerNicknameQueryAck { errcode = 0, nickname = "地鼠王" }), reactor, out INetProtocol b));
        Assert.Equal("地鼠王", platform.Nick.nickname);
        Assert.Same(b, reactor.Got[0]);

        var gate = new GateHooks();
        Assert.True(gate.processPackage(Wire(new CLGTDishuBt_HandAck { random_key = 4711 }), null, out INetProtocol c));
        Assert.Equal(4711, gate.Hand.random_key);
    }

    [Fact]
    public void ArrayLongerThanItsMaxThrowsOnWrite()
    {
        // A player_len of 5 exceeds the array's maximum.
        var ack = new CLFRChojiDishu_GetReadyAck { player_len = 5, players = new CLFRChojiDishu_RoomPlayerInfo[5] };

        // toBinary must throw exactly Exception, since Assert.Throws does not accept subclasses.
        Assert.Throws<Exception>(() => ack.toBinary(new BinaryWriter(new MemoryStream())));
    }

    [Fact]
    public void TruncatedMessageIsReadWithoutThrow()
    {
        var ntf = new CLFRChojiDishu_HitNtf { seat_id = 2, bullet_id = 9, fish_id = 4, currency_delta = 300 };

        // Six bytes are cut from the end. Reading must not throw, and the fields asserted below
        // must still come out right.
        Assert.True(new RoomHooks().processPackage(Wire(ntf, 6), null, out INetProtocol got));

        var hit = Assert.IsType<CLFRChojiDishu_HitNtf>(got);
        Assert.Equal(2, hit.seat_id);
        Assert.Equal(4, hit.fish_id);
    }

    [Fact]
    public void AnotherMainIdIsLeftToTheNextDispatcher()
    {
        var leave = new CLFRChojiDishu_PlayerLeaveNtf { seat_id = 1 };

        // Each other dispatcher turns down the room message with false, so the caller can try the
        // next one.
        Assert.False(new MainHooks().processPackage(Wire(leave), null, out INetProtocol got));
        Assert.Null(got);
        Assert.False(new PlatformHooks().processPackage(Wire(leave), null, out got));
        Assert.False(new GateHooks().processPackage(Wire(leave), null, out got));
    }
}
