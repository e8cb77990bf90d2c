/*
 * Tests the client's INetComponent against a raw TcpListener on loopback. Frames are written by
 * hand with NetHelper.packFrame, and the client's frames are read with a BinaryReader. Each test
 * calls Connect first: it starts a listener on a free port, connects, accepts the server end, and
 * pumps net.run until the connect callback reports. Frames reach RoomRecorder and NetReactor only
 * inside net.run, so every wait loops on run with short sleeps. xUnit creates a new instance per
 * test, and Dispose closes both ends after each one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DRAROZA;
using Xunit;

// 网络组件的规则：分帧、应答顺序、断线报告；服务器是测试里的TcpListener
public class NetComponentTests : IDisposable
{
    // 记下房间消息的responser
    class RoomRecorder : ClientGopherRoomResponserBase
    {
        /// <summary>
        /// Seat ids and gun values, in the order the responser received them.
        /// </summary>
        public List<int> leftSeats = new List<int>();
        public List<long> gunValues = new List<long>();

        public override void onRecv_CLFRChojiDishu_PlayerLeaveNtf(CLFRChojiDishu_PlayerLeaveNtf proto)
        {
            leftSeats.Add(proto.seat_id);
        }

        public override void onRecv_CLFRChojiDishu_GunValueChangeAck(CLFRChojiDishu_GunValueChangeAck proto)
        {
            gunValues.Add(proto.gun_value);
        }
    }

    INetComponent net;
    RoomRecorder recorder = new RoomRecorder();
    NetReactor reactor = new NetReactor();
    TcpClient server;

    public void Dispose()
    {
        // Null-conditional, since a test can fail before Connect has set these.
        net?.close();
        server?.Close();
    }

    // 连上一个本地服务器，返回服务器端的流
    NetworkStream Connect()
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        net = NetHelper.createNetComponent(reactor);
        net.addResponser(recorder);
        bool? result = null;
        net.connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, ok => result = ok);
        // Blocks until the client's connect reaches the listener. The listener then stops, because
        // one connection is all a test needs.
        server = listener.AcceptTcpClient();
        listener.Stop();
        // The connect callback runs only inside net.run, so the loop pumps it.
        RunUntil(() => result != null);
        Assert.True(result);
        Assert.True(net.connected);
        return server.GetStream();
    }

    void RunUntil(Func<bool> done)
    {
        // Each wait gets 5 s before failing with "timeout".
        var end = DateTime.UtcNow.AddSeconds(5);
        while (!done())
        {
            Assert.True(DateTime.UtcNow < end, "timeout");
            net.run();
            Thread.Sleep(5);
        }
    }

    static byte[] Leave(int seat)
    {
        return NetHelper.packFrame(new CLFRChojiDishu_PlayerLeaveNtf { seat_id = seat });
    }

    [Fact]
    public void FramesSurviveJoinedAndSplitReads()
    {
        var stream = Connect();
        // 两帧一次写出
        byte[] joined = Leave(1).Concat(Leave(2)).ToArray();
        stream.Write(joined, 0, joined.Length);
        // 一帧分两次写出，中间停顿(切在长度前缀里)
        byte[] split = Leave(3);
        // Two bytes end inside the 4-byte length prefix. The run before the rest arrives must keep
        // that partial prefix.
        stream.Write(split, 0, 2);
        stream.Flush();
        Thread.Sleep(100);
        net.run();
        stream.Write(split, 2, split.Length - 2);
        RunUntil(() => recorder.leftSeats.Count == 3);
        Assert.Equal(new[] { 1, 2, 3 }, recorder.leftSeats);
        // The reactor saw all three messages as well.
        Assert.Equal(3, reactor.count);
    }

    [Fact]
    public void CallbacksOfTheSameTypeAreAnsweredInOrder()
    {
        var stream = Connect();
        var answers = new List<string>();
        // Two requests expect the same ack type, so each ack must reach the callbacks in the order
        // the requests were sent.
        net.asyncRequest<CLFRChojiDishu_GunValueChangeAck>(new CLFRChojiDishu_GunValueChangeReq { gun_value = 10 }, rsp => answers.Add("a" + rsp.gun_value));
        net.asyncRequest<CLFRChojiDishu_GunValueChangeAck>(new CLFRChojiDishu_GunValueChangeReq { gun_value = 20 }, rsp => answers.Add("b" + rsp.gun_value));
        // 服务器按帧读请求：长度前缀，然后mid、pid、字段
        var br = new BinaryReader(stream);
        var asked = new List<long>();
        for (int i = 0; i < 2; i++)
        {
            // The length prefix counts what follows: a 2-byte mid, a 2-byte pid and the 8-byte
            // gun_value, 12 in all.
            Assert.Equal(2 + 2 + 8, br.ReadInt32());
            Assert.Equal(CLFRChojiDishu_GunValueChangeReq.mid, br.ReadUInt16());
            Assert.Equal(CLFRChojiDishu_GunValueChangeReq.pid, br.ReadUInt16());
            asked.Add(br.ReadInt64());
        }
        Assert.Equal(new long[] { 10, 20 }, asked);
        // 三个应答：第三个没有人等，仍交给responser
        foreach (long v in new long[] { 10, 20, 30 })
        {
            byte[] ack = NetHelper.packFrame(new CLFRChojiDishu_GunValueChangeAck { gun_value = v });
            stream.Write(ack, 0, ack.Length);
        }
        RunUntil(() => recorder.gunValues.Count == 3);
        // Only 10 and 20 reach the callbacks. The third ack has no waiting callback, yet the
        // responser still records all three.
        Assert.Equal(new[] { "a10", "b20" }, answers);
        Assert.Equal(new long[] { 10, 20, 30 }, recorder.gunValues);
    }

    [Fact]
    public void DroppedConnectionIsReportedOnce()
    {
        var stream = Connect();
        int drops = 0;
        // The handler is set only after Connect has finished.
        net.onDisconnected = () => drops++;
        byte[] last = Leave(4);
        stream.Write(last, 0, last.Length);
        // Closes the server end right after writing one last frame.
        server.Close();
        RunUntil(() => drops > 0);
        // Ten more runs after the drop must not report it again.
        for (int i = 0; i < 10; i++)
        {
            net.run();
            Thread.Sleep(5);
        }
        Assert.Equal(1, drops);
        Assert.False(net.connected);
        // 断线前收到的帧先分发；断线后发送只记日志
        Assert.Equal(new[] { 4 }, recorder.leftSeats);
        // Sending after the drop must not raise a second disconnect.
        net.send(new CLFRChojiDishu_GunValueChangeReq());
        net.run();
        Assert.Equal(1, drops);
    }
}
