/*
 * Defines a request with no payload: toBinary writes only mid 2 and pid 138, and fromBinary reads
 * nothing.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_RealGoodsQueryAddressReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 138;

        public CLPFDfdL_RealGoodsQueryAddressReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_RealGoodsQueryAddressReq.mid);
            bw.Write(CLPFDfdL_RealGoodsQueryAddressReq.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
