/*
 * Recommended-guild list reply: toBinary writes only mid 2 and pid 48, four bytes in all.
 * fromBinary consumes nothing from the reader.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查询推荐协会列表--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildQueryRecommendListAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 48;

        public CLPFDfdL_GuildQueryRecommendListAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildQueryRecommendListAck.mid);
            bw.Write(CLPFDfdL_GuildQueryRecommendListAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
