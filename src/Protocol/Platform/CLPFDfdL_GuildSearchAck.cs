/*
 * Guild search reply: toBinary writes only mid 2 and pid 50, four bytes. fromBinary reads nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查找协会--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildSearchAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 50;

        public CLPFDfdL_GuildSearchAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildSearchAck.mid);
            bw.Write(CLPFDfdL_GuildSearchAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
