/*
 * Join-list query request with no parameters. toBinary writes only mid 2 and pid 55, and
 * fromBinary reads nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查询协会申请列表--请求
    /// </summary>
    public sealed class CLPFDfdL_GuildQueryJoinListReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 55;

        public CLPFDfdL_GuildQueryJoinListReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildQueryJoinListReq.mid);
            bw.Write(CLPFDfdL_GuildQueryJoinListReq.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
