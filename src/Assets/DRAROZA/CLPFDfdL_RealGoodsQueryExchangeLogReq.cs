/*
 * Defines a body-less request: toBinary writes only the four header bytes (mid 2, pid 142), and
 * fromBinary leaves the reader where it is.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_RealGoodsQueryExchangeLogReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 142;

        public CLPFDfdL_RealGoodsQueryExchangeLogReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_RealGoodsQueryExchangeLogReq.mid);
            bw.Write(CLPFDfdL_RealGoodsQueryExchangeLogReq.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
