/*
 * Recommended-guild list request without parameters. toBinary writes only mid 2 and pid 47, and
 * fromBinary reads nothing back.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查询推荐协会列表--请求
    /// </summary>
    public sealed class CLPFDfdL_GuildQueryRecommendListReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 47;

        public CLPFDfdL_GuildQueryRecommendListReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildQueryRecommendListReq.mid);
            bw.Write(CLPFDfdL_GuildQueryRecommendListReq.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
