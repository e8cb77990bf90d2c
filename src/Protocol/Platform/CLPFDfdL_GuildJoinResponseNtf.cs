/*
 * Notice of a join application's outcome. toBinary emits just mid 2 and pid 59, four bytes, and
 * fromBinary consumes nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 加入申请的处理结果--通知
    /// </summary>
    public sealed class CLPFDfdL_GuildJoinResponseNtf : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 59;

        public CLPFDfdL_GuildJoinResponseNtf() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildJoinResponseNtf.mid);
            bw.Write(CLPFDfdL_GuildJoinResponseNtf.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
