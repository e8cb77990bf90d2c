/*
 * Describes a single TCP connection whose connect results, messages and disconnects are all
 * delivered from run on the main thread. Callers add responsers to decode frames, connect, and
 * then call run every frame. Request callbacks are matched to replies by message type, in the
 * order the requests were sent.
 */
using System;

namespace DRAROZA
{
    /// <summary>
    /// 网络组件：一条TCP连接，消息在主线程的run()里分发.
    /// 帧格式：Int32长度(小端，不含自身) + toBinary写出的内容(UInt16 mid, UInt16 pid, 字段).
    /// </summary>
    public interface INetComponent
    {
        /// <summary>连接是否可用；断线在run()里报告后变为false.</summary>
        bool connected { get; }

        /// <summary>连接意外断开(服务器关闭、读写出错)时在run()里调用一次；主动close()不调用.</summary>
        Action onDisconnected { get; set; }

        /// <summary>
        /// In NetComponent, responsers are tried in the order they are added, and the first one
        /// that claims a frame handles it.
        /// </summary>
        void addResponser(INetResponser responser);

        /// <summary>后台连接，结果在run()里回调.</summary>
        void connect(string ip, int port, Action<bool> onConnected);

        /// <summary>主动断开，丢弃等待中的回调.</summary>
        void close();

        /// <summary>发送一条消息；未连接时记日志并丢弃.</summary>
        void send(INetProtocol proto);

        /// <summary>发送请求，callback收到下一条T类型的消息；同类型的回调按顺序应答.</summary>
        void asyncRequest<T>(INetProtocol req, Action<T> callback) where T : INetProtocol;

        /// <summary>
        /// 同asyncRequest，但同一T已有带锁请求在等待时，新的请求不发送(记日志)，防止重复点击重复进入/登录.
        /// </summary>
        void asyncRequestWithLock<T>(INetProtocol req, Action<T> callback) where T : INetProtocol;

        /// <summary>丢弃等待T类型应答的回调.</summary>
        void clearWaitingResponse<T>() where T : INetProtocol;

        /// <summary>每帧在主线程调用：分发上次调用以来收到的消息，报告连接结果和断线.</summary>
        void run();
    }
}
