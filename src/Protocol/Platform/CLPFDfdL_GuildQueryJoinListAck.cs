/*
 * Join-list query reply: toBinary writes only the mid/pid pair, 2 and 56, four bytes. fromBinary
 * reads nothing, since no body follows.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查询协会申请列表--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildQueryJoinListAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 56;

        public CLPFDfdL_GuildQueryJoinListAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildQueryJoinListAck.mid);
            bw.Write(CLPFDfdL_GuildQueryJoinListAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
