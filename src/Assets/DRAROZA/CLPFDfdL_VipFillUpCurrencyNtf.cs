/*
 * Carries one Int64 currency_delta after mid 2 and pid 137. toBinary writes 2 + 2 + 8 = 12 bytes,
 * and fromBinary reads back only the eight-byte value.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_VipFillUpCurrencyNtf : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 137;
        /// <summary>
        /// [本次补偿的通用货币增量]
        /// </summary>
        public long currency_delta;

        public CLPFDfdL_VipFillUpCurrencyNtf() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_VipFillUpCurrencyNtf.mid);
            bw.Write(CLPFDfdL_VipFillUpCurrencyNtf.pid);
            bw.Write(this.currency_delta);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // With fewer than eight bytes left, the exception is swallowed and currency_delta
                // keeps its previous value.
                this.currency_delta = br.ReadInt64();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
