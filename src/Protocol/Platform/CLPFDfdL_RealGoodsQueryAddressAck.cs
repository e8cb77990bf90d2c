/*
 * Serializes the bodiless address-query reply: toBinary writes only mid 2 and pid 139, four bytes,
 * and fromBinary reads nothing, so this type carries no address data.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 实物兑换查询地址--响应
    /// </summary>
    public sealed class CLPFDfdL_RealGoodsQueryAddressAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 139;

        public CLPFDfdL_RealGoodsQueryAddressAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_RealGoodsQueryAddressAck.mid);
            bw.Write(CLPFDfdL_RealGoodsQueryAddressAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
