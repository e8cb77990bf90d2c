/*
 * Quick-join reply: toBinary writes just mid 2 and pid 52, four bytes. fromBinary has no body to
 * read.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 快速加入协会--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildQuickJoinAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 52;

        public CLPFDfdL_GuildQuickJoinAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildQuickJoinAck.mid);
            bw.Write(CLPFDfdL_GuildQuickJoinAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
