/*
 * Gateway keep-alive (mid 1, pid 6) with no body. toBinary writes only the 4-byte mid/pid header,
 * and fromBinary reads nothing because processPackage has already consumed that header.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 保持连接
    /// </summary>
    public sealed class CLGTDishuBt_KeepAlive : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 1;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 6;

        public CLGTDishuBt_KeepAlive() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLGTDishuBt_KeepAlive.mid);
            bw.Write(CLGTDishuBt_KeepAlive.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
