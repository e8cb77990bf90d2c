/*
 * Dispatches incoming messages whose first ushort is tag 10. processPackage reads the tag and a
 * ushort pid, builds the matching message object and fills it from the reader. It then passes the
 * object to an optional reactor and afterwards to a per-message virtual hook. The hooks do nothing
 * here, so a subclass overrides the ones it needs. The built object is also returned through the
 * out parameter, and the bool result says whether a pid was recognised.
 */
using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 地鼠打击=tag(10).
    /// </summary>
    public class ClientGopherMainResponserBase: INetResponser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DRAROZA.ClientGopherMainResponserBase"/> class.
        /// </summary>
        public ClientGopherMainResponserBase()
        {}

        /// <summary>
        /// 消息处理接口.
        /// </summary>
        /// <param name='br'>
        /// 消息二进制流.
        /// </param>
        /// <param name='reactor'>
        /// 反应器接口，默认为空，如果不为空则作为客户端的默认反应器.
        /// </param>
        /// <param name='responseProto'>
        /// 响应协议对象，反应器消息反应函数返回的消息对象.
        /// </param>
        public bool processPackage(BinaryReader br, INetReactor reactor, out INetProtocol responseProto)
        {
            // Set first so that the tag-mismatch return and any unmatched pid both leave the out
            // value null.
            responseProto = null;

            // The tag is consumed even when it does not match, so on a false return the reader is
            // already two bytes further on.
            UInt16 tag = br.ReadUInt16();

            if (tag != (UInt16)10) {
                // For a foreign tag no object is built and neither the reactor nor any hook is
                // called.
                return(false);
            }

            // After the tag and pid, the reader sits at the first field of the message body, which
            // is where each fromBinary starts reading.
            UInt16 pid = br.ReadUInt16();

            // For pids 1 to 14, odd values map to classes ending in Req and even values to classes
            // ending in Ack, e.g. 5 is GunForgeReq and 6 is GunForgeAck. pid 0 maps to
            // EnterServerNtf.
            switch (pid) {
            case 0:

                // A new object is built for every message, so a reactor or hook may keep the
                // reference without later packages overwriting it.
                responseProto = new CLFMChojiDishu_EnterServerNtf();
                responseProto.fromBinary(br);

                // The reactor is optional; when one is given, it sees the message before the hook
                // does.
                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                // The as-cast cannot yield null here, because the object was created with exactly
                // that type just above.
                onRecv_CLFMChojiDishu_EnterServerNtf(responseProto as CLFMChojiDishu_EnterServerNtf);
                break;
            case 1:

                responseProto = new CLFMChojiDishu_EnterSiteReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                // Every case repeats the three steps of case 0. Adding a pid means adding a case
                // with its own class, the reactor call and a new virtual hook.
                onRecv_CLFMChojiDishu_EnterSiteReq(responseProto as CLFMChojiDishu_EnterSiteReq);
                break;
            case 2:

                responseProto = new CLFMChojiDishu_EnterSiteAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_EnterSiteAck(responseProto as CLFMChojiDishu_EnterSiteAck);
                break;
            case 3:

                responseProto = new CLFMChojiDishu_ExitSiteReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_ExitSiteReq(responseProto as CLFMChojiDishu_ExitSiteReq);
                break;
            case 4:

                responseProto = new CLFMChojiDishu_xitSiteAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                // The constructed type, the as-cast and the hook parameter must name the same
                // class. If they differ, the cast returns null and the hook receives null.
                onRecv_CLFMChojiDishu_xitSiteAck(responseProto as CLFMChojiDishu_xitSiteAck);
                break;
            case 5:

                responseProto = new CLFMChojiDishu_GunForgeReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                // fromBinary runs before the reactor and the hook, so an exception it throws skips
                // both callbacks and leaves processPackage.
                onRecv_CLFMChojiDishu_GunForgeReq(responseProto as CLFMChojiDishu_GunForgeReq);
                break;
            case 6:

                responseProto = new CLFMChojiDishu_GunForgeAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_GunForgeAck(responseProto as CLFMChojiDishu_GunForgeAck);
                break;
            case 7:

                responseProto = new CLFMChojiDishu_MatchRankReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_MatchRankReq(responseProto as CLFMChojiDishu_MatchRankReq);
                break;
            case 8:

                responseProto = new CLFMChojiDishu_MatchRankAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_MatchRankAck(responseProto as CLFMChojiDishu_MatchRankAck);
                break;
            case 9:

                responseProto = new CLFMChojiDishu_RoomUserCountSummaryReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_RoomUserCountSummaryReq(responseProto as CLFMChojiDishu_RoomUserCountSummaryReq);
                break;
            case 10:

                responseProto = new CLFMChojiDishu_RoomUserCountSummaryAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_RoomUserCountSummaryAck(responseProto as CLFMChojiDishu_RoomUserCountSummaryAck);
                break;
            case 11:

                responseProto = new CLFMChojiDishu_RoomUserCountDetailReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_RoomUserCountDetailReq(responseProto as CLFMChojiDishu_RoomUserCountDetailReq);
                break;
            case 12:

                responseProto = new CLFMChojiDishu_RoomUserCountDetailAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_RoomUserCountDetailAck(responseProto as CLFMChojiDishu_RoomUserCountDetailAck);
                break;
            case 13:

                responseProto = new CLFMChojiDishu_GunGoldenReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_GunGoldenReq(responseProto as CLFMChojiDishu_GunGoldenReq);
                break;
            case 14:

                responseProto = new CLFMChojiDishu_GunGoldenAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLFMChojiDishu_GunGoldenAck(responseProto as CLFMChojiDishu_GunGoldenAck);
                break;
            }

            // There is no default case, so an unknown pid such as 15 returns false after four
            // bytes have been consumed, while any matched pid returns true.
            return(responseProto != null);
        }

        /// <summary>
        /// ==接口.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_EnterServerNtf(CLFMChojiDishu_EnterServerNtf proto)
        {}

        /// <summary>
        /// ==进入服务器房间时的请求，返回进入的房间ID接口.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_EnterSiteReq(CLFMChojiDishu_EnterSiteReq proto)
        {}

        /// <summary>
        /// ==CLFMChojiDishu_EnterSiteReq返回进入的房间ID接口.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_EnterSiteAck(CLFMChojiDishu_EnterSiteAck proto)
        {}

        /// <summary>
        /// ==退出房间的请求接口.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_ExitSiteReq(CLFMChojiDishu_ExitSiteReq proto)
        {}

        /// <summary>
        /// ==退出房间的响应接口.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_xitSiteAck(CLFMChojiDishu_xitSiteAck proto)
        {}

        /// <summary>
        /// ==炮台强化请求接口.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_GunForgeReq(CLFMChojiDishu_GunForgeReq proto)
        {}

        /// <summary>
        /// ==炮台强化响应接口.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_GunForgeAck(CLFMChojiDishu_GunForgeAck proto)
        {}

        /// <summary>
        /// ==赛事排行榜请求.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_MatchRankReq(CLFMChojiDishu_MatchRankReq proto)
        {}

        /// <summary>
        /// ==赛事排行榜响应.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_MatchRankAck(CLFMChojiDishu_MatchRankAck proto)
        {}

        /// <summary>
        /// ==请求服务器房间人数总览.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_RoomUserCountSummaryReq(CLFMChojiDishu_RoomUserCountSummaryReq proto)
        {}

        /// <summary>
        /// ==响应服务器房间人数总览.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_RoomUserCountSummaryAck(CLFMChojiDishu_RoomUserCountSummaryAck proto)
        {}

        /// <summary>
        /// ==请求服务器房间人数详情.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_RoomUserCountDetailReq(CLFMChojiDishu_RoomUserCountDetailReq proto)
        {}

        /// <summary>
        /// ==响应服务器房间人数详情.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_RoomUserCountDetailAck(CLFMChojiDishu_RoomUserCountDetailAck proto)
        {}

        /// <summary>
        /// ==黄金炮台协议请求.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_GunGoldenReq(CLFMChojiDishu_GunGoldenReq proto)
        {}

        /// <summary>
        /// ==黄金炮台协议响应.
        /// </summary>
        public virtual void onRecv_CLFMChojiDishu_GunGoldenAck(CLFMChojiDishu_GunGoldenAck proto)
        {}
    }
}
