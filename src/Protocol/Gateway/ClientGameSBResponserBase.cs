/*
 * Decodes gateway packets (tag 1) from a reader. It reads the tag and the pid, builds the matching
 * message and fills it through fromBinary. It then passes the message to the optional reactor
 * first and to a virtual onRecv_ hook second; the hooks are empty here for subclasses to override.
 * Because the header is consumed here, each message's fromBinary reads only its body, while its
 * toBinary writes mid and pid first. The result is true only for pids 0 through 6.
 */
using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 网关=tag(1).
    /// </summary>
    public class ClientGameSBResponserBase: INetResponser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DRAROZA.ClientGameSBResponserBase"/> class.
        /// </summary>
        public ClientGameSBResponserBase()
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
            // Starts at null, so an unknown pid falls through the switch and returns false.
            responseProto = null;

            // The tag is the first ushort, which is the mid that each gateway message's toBinary
            // writes first.
            UInt16 tag = br.ReadUInt16();

            // When false is returned here, the two tag bytes have already been consumed; the
            // reader is not rewound for another handler.
            if (tag != (UInt16)1) {
                return(false);
            }

            // For an unknown pid, four header bytes are consumed and nothing else is read.
            UInt16 pid = br.ReadUInt16();

            switch (pid) {
            // Each case follows the same steps. For example, bytes 01 00 03 00 give tag 1 and pid
            // 3, which builds a CLGTDishuBt_LoginAck.
            case 0:

                responseProto = new CLGTDishuBt_HandReq();
                responseProto.fromBinary(br);

                // The reactor sees the message before the virtual hook, so hook code runs after
                // any reactor handling.
                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                // The as cast cannot yield null here, because the object was just created with
                // this type.
                onRecv_CLGTDishuBt_HandReq(responseProto as CLGTDishuBt_HandReq);
                break;
            case 1:

                responseProto = new CLGTDishuBt_HandAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLGTDishuBt_HandAck(responseProto as CLGTDishuBt_HandAck);
                break;
            case 2:

                responseProto = new CLGTDishuBt_LoginReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLGTDishuBt_LoginReq(responseProto as CLGTDishuBt_LoginReq);
                break;
            case 3:

                responseProto = new CLGTDishuBt_LoginAck();
                // An out-of-range item count throws from here and propagates out of
                // processPackage, and responseProto is already set when that happens.
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLGTDishuBt_LoginAck(responseProto as CLGTDishuBt_LoginAck);
                break;
            case 4:

                responseProto = new CLGTDishuBt_AccessServiceReq();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLGTDishuBt_AccessServiceReq(responseProto as CLGTDishuBt_AccessServiceReq);
                break;
            case 5:

                responseProto = new CLGTDishuBt_AccessServiceAck();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLGTDishuBt_AccessServiceAck(responseProto as CLGTDishuBt_AccessServiceAck);
                break;
            case 6:

                responseProto = new CLGTDishuBt_KeepAlive();
                responseProto.fromBinary(br);

                if (reactor != null) {
                    reactor.onRecvMsg(responseProto);
                }

                onRecv_CLGTDishuBt_KeepAlive(responseProto as CLGTDishuBt_KeepAlive);
                break;
            }

            // True for every known pid, even if fromBinary stopped early on a truncated body.
            return(responseProto != null);
        }

        /// <summary>
        /// ==握手请求接口.
        /// </summary>
        public virtual void onRecv_CLGTDishuBt_HandReq(CLGTDishuBt_HandReq proto)
        {}

        /// <summary>
        /// ==握手响应接口.
        /// </summary>
        public virtual void onRecv_CLGTDishuBt_HandAck(CLGTDishuBt_HandAck proto)
        {}

        /// <summary>
        /// ==登录请求接口.
        /// </summary>
        public virtual void onRecv_CLGTDishuBt_LoginReq(CLGTDishuBt_LoginReq proto)
        {}

        /// <summary>
        /// ==登录响应接口.
        /// </summary>
        public virtual void onRecv_CLGTDishuBt_LoginAck(CLGTDishuBt_LoginAck proto)
        {}

        /// <summary>
        /// ==进入/退出服务请求接口.
        /// </summary>
        public virtual void onRecv_CLGTDishuBt_AccessServiceReq(CLGTDishuBt_AccessServiceReq proto)
        {}

        /// <summary>
        /// ==进入/退出服务响应接口.
        /// </summary>
        public virtual void onRecv_CLGTDishuBt_AccessServiceAck(CLGTDishuBt_AccessServiceAck proto)
        {}

        /// <summary>
        /// ==保持连接接口.
        /// </summary>
        public virtual void onRecv_CLGTDishuBt_KeepAlive(CLGTDishuBt_KeepAlive proto)
        {}
    }
}
