/*
 * Runs one TCP connection at a time. connect starts a background thread that connects and reads
 * frames into a concurrent queue, and run drains that queue on the main thread, decoding frames
 * and answering waiting callbacks. Every queued item names its Connection, so run ignores anything
 * from a closed or replaced connection by comparing it with current. Sends write to the stream
 * directly on the calling thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace DRAROZA
{
    /// <summary>
    /// INetComponent的TCP实现：后台线程连接并读帧，放入线程安全队列；run()在主线程里分发.
    /// </summary>
    public class NetComponent : INetComponent
    {
        // 一次连接：socket和它的读线程
        class Connection
        {
            /// <summary>
            /// Closing this client ends a read that is blocked on its stream; this is how close and
            /// a drop stop the reader thread.
            /// </summary>
            public TcpClient client = new TcpClient();
            public NetworkStream stream;
            /// <summary>
            /// Set on the main thread and read by the reader thread when it exits; when it is set,
            /// that exit is not reported as a drop.
            /// </summary>
            public volatile bool closed;
        }

        enum ItemKind { Frame, Connected, ConnectFailed, Dropped }

        // 后台线程交给主线程的事件，按到达顺序处理
        class Item
        {
            public ItemKind kind;
            public Connection conn;
            public byte[] frame;
            public string reason;
            public Action<bool> onConnected;
        }

        // 等待应答的回调
        class Waiter
        {
            public Action<INetProtocol> callback;
            public bool withLock;
        }

        readonly INetReactor reactor;
        readonly List<INetResponser> responsers = new List<INetResponser>();
        readonly ConcurrentQueue<Item> received = new ConcurrentQueue<Item>();
        /// <summary>
        /// Keyed by the expected response type. Each queue is first in, first out, so the first
        /// reply of type T answers the oldest request for T.
        /// </summary>
        readonly Dictionary<Type, Queue<Waiter>> waiting = new Dictionary<Type, Queue<Waiter>>();
        Connection current;
        /// <summary>
        /// This becomes true only after run handles the Connected item, so any send made before
        /// then is dropped.
        /// </summary>
        bool isConnected;

        public NetComponent(INetReactor reactor)
        {
            this.reactor = reactor;
        }

        public bool connected
        {
            get { return isConnected; }
        }

        public Action onDisconnected { get; set; }

        public void addResponser(INetResponser responser)
        {
            responsers.Add(responser);
        }

        public void connect(string ip, int port, Action<bool> onConnected)
        {
            // Marks the old connection closed so its thread stays quiet; items it has already
            // queued then fail the current check in run.
            close();
            var conn = new Connection();
            current = conn;
            var thread = new Thread(() => readLoop(conn, ip, port, onConnected));
            thread.IsBackground = true;
            thread.Name = "NetComponent " + ip + ":" + port;
            thread.Start();
        }

        public void close()
        {
            if (current == null)
            {
                return;
            }
            // Set before the socket closes, so the read that fails as a result already sees it.
            current.closed = true;
            current.client.Close();
            current = null;
            isConnected = false;
            // Discarded callbacks are never invoked. A connect still in progress reports false,
            // because its connection is no longer current.
            waiting.Clear();
        }

        public void send(INetProtocol proto)
        {
            sendFrame(proto);
        }

        public void asyncRequest<T>(INetProtocol req, Action<T> callback) where T : INetProtocol
        {
            request(req, callback, false);
        }

        public void asyncRequestWithLock<T>(INetProtocol req, Action<T> callback) where T : INetProtocol
        {
            Queue<Waiter> queue;
            if (waiting.TryGetValue(typeof(T), out queue))
            {
                // Only a waiter that was queued with the lock blocks a new request; plain
                // asyncRequest waiters of the same type do not. The lock ends when that waiter is
                // answered or its queue is cleared.
                foreach (var w in queue)
                {
                    if (w.withLock)
                    {
                        Debug.LogWarning(string.Format("[net] 正在等待{0}，忽略重复请求{1}", typeof(T).Name, req.GetType().Name));
                        return;
                    }
                }
            }
            request(req, callback, true);
        }

        public void clearWaitingResponse<T>() where T : INetProtocol
        {
            waiting.Remove(typeof(T));
        }

        public void run()
        {
            // 只处理本次调用前已到达的，避免一帧里处理不完
            int count = received.Count;
            Item item;
            while (count-- > 0 && received.TryDequeue(out item))
            {
                switch (item.kind)
                {
                    case ItemKind.Frame:
                        if (item.conn == current)
                        {
                            dispatch(item.frame);
                        }
                        break;
                    case ItemKind.Connected:
                        if (item.conn == current)
                        {
                            isConnected = true;
                            Debug.Log("[net] 已连接 " + item.reason);
                        }
                        // Reports true only if this connection is still current; a connection that
                        // was replaced before it finished reports false.
                        item.onConnected?.Invoke(item.conn == current);
                        break;
                    case ItemKind.ConnectFailed:
                        if (item.conn == current)
                        {
                            current = null;
                            Debug.LogWarning("[net] 连接失败 " + item.reason);
                        }
                        item.onConnected?.Invoke(false);
                        break;
                    case ItemKind.Dropped:
                        if (item.conn == current)
                        {
                            // 同一连接只报告一次：current清空后其余的Dropped被忽略
                            current = null;
                            isConnected = false;
                            waiting.Clear();
                            // A reader thread still blocked on this socket now fails, and its own
                            // Dropped item no longer matches current.
                            item.conn.client.Close();
                            Debug.LogWarning("[net] 连接断开：" + item.reason);
                            // Called after the state is cleared, so the handler may call connect
                            // again.
                            onDisconnected?.Invoke();
                        }
                        break;
                }
            }
        }

        void request<T>(INetProtocol req, Action<T> callback, bool withLock) where T : INetProtocol
        {
            // A waiter, and with it a lock, is queued only when the frame was actually written.
            if (!sendFrame(req))
            {
                return;
            }
            Queue<Waiter> queue;
            if (!waiting.TryGetValue(typeof(T), out queue))
            {
                queue = new Queue<Waiter>();
                waiting[typeof(T)] = queue;
            }
            // dispatch looks up the queue by the message's exact runtime type, so T must be the
            // concrete class the responser returns.
            queue.Enqueue(new Waiter { callback = (p) => callback?.Invoke((T)p), withLock = withLock });
        }

        bool sendFrame(INetProtocol proto)
        {
            if (!isConnected)
            {
                Debug.LogWarning("[net] 未连接，丢弃消息 " + proto.GetType().Name);
                return false;
            }
            byte[] data = NetHelper.packFrame(proto);
            try
            {
                current.stream.Write(data, 0, data.Length);
                return true;
            }
            catch (Exception e)
            {
                Debug.LogWarning("[net] 发送失败，丢弃消息 " + proto.GetType().Name);
                // The failure is queued instead of handled here, so disconnect handling and
                // onDisconnected stay inside run.
                received.Enqueue(new Item { kind = ItemKind.Dropped, conn = current, reason = e.Message });
                return false;
            }
        }

        // 一帧：交给第一个认领它的responser(它调用reactor)，再交给等待这个类型的回调
        void dispatch(byte[] frame)
        {
            INetProtocol proto = null;
            try
            {
                proto = NetHelper.dispatch(frame, responsers, reactor);
                if (proto == null)
                {
                    return;
                }
                Queue<Waiter> queue;
                if (waiting.TryGetValue(proto.GetType(), out queue) && queue.Count > 0)
                {
                    // Only the oldest waiter for this type is answered, and it is removed from the
                    // queue before its callback runs.
                    queue.Dequeue().callback(proto);
                }
            }
            catch (Exception e)
            {
                // An exception from a responser, the reactor or a callback drops only this frame.
                // When nothing was decoded, the log shows the frame's first UInt16.
                Debug.LogError(string.Format("[net] 处理消息 {0} 出错：{1}", proto == null ? "mid=" + NetHelper.frameId(frame, 0) : proto.GetType().Name, e));
            }
        }

        // 后台线程：连接，然后一帧一帧读到队列里，直到断开
        void readLoop(Connection conn, string ip, int port, Action<bool> onConnected)
        {
            try
            {
                conn.client.Connect(ip, port);
                conn.client.NoDelay = true;
                conn.stream = conn.client.GetStream();
            }
            catch (Exception e)
            {
                received.Enqueue(new Item { kind = ItemKind.ConnectFailed, conn = conn, reason = ip + ":" + port + " " + e.Message, onConnected = onConnected });
                return;
            }
            received.Enqueue(new Item { kind = ItemKind.Connected, conn = conn, reason = ip + ":" + port, onConnected = onConnected });
            string reason;
            try
            {
                byte[] frame;
                // readFrame returns null for a clean end between frames. A cut-off frame or a bad
                // length throws instead, and the exception message becomes the drop reason.
                while ((frame = NetHelper.readFrame(conn.stream)) != null)
                {
                    received.Enqueue(new Item { kind = ItemKind.Frame, conn = conn, frame = frame });
                }
                reason = "服务器关闭连接";
            }
            catch (Exception e)
            {
                reason = e.Message;
            }
            // A thread ended by close stays silent; one ended by the server or by an error reports
            // a drop.
            if (!conn.closed)
            {
                received.Enqueue(new Item { kind = ItemKind.Dropped, conn = conn, reason = reason });
            }
        }
    }
}
