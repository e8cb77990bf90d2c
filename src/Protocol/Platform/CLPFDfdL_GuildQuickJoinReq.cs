/*
 * Quick-join request with no parameters. toBinary writes mid 2 and pid 51 only, and fromBinary
 * reads nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 快速加入协会--请求
    /// </summary>
    public sealed class CLPFDfdL_GuildQuickJoinReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 51;

        public CLPFDfdL_GuildQuickJoinReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildQuickJoinReq.mid);
            bw.Write(CLPFDfdL_GuildQuickJoinReq.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
