/*
 * Reply with no body: toBinary writes only the mid/pid pair, 2 and 46, four bytes in all.
 * fromBinary reads nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 创建协会--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildCreateAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 46;

        public CLPFDfdL_GuildCreateAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildCreateAck.mid);
            bw.Write(CLPFDfdL_GuildCreateAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
