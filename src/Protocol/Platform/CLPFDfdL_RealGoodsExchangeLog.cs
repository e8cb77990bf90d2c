/*
 * Carries no fields: toBinary writes nothing, not even a mid or pid header, and fromBinary reads
 * nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 实物兑换记录
    /// </summary>
    public sealed class CLPFDfdL_RealGoodsExchangeLog : INetProtocol
    {
        public CLPFDfdL_RealGoodsExchangeLog() { }

        public void toBinary(BinaryWriter bw)
        {
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
