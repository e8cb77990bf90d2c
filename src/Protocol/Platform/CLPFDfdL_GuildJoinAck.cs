/*
 * Join-application reply: toBinary writes only mid 2 and pid 54, four bytes. fromBinary reads
 * nothing, as there is no body.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 申请加入协会--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildJoinAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 54;

        public CLPFDfdL_GuildJoinAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildJoinAck.mid);
            bw.Write(CLPFDfdL_GuildJoinAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
