/*
 * Kicked-from-guild notice: toBinary writes only mid 2 and pid 69, four bytes. fromBinary reads
 * nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 被踢出协会--通知
    /// </summary>
    public sealed class CLPFDfdL_GuildKickMemberNtf : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 69;

        public CLPFDfdL_GuildKickMemberNtf() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildKickMemberNtf.mid);
            bw.Write(CLPFDfdL_GuildKickMemberNtf.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
