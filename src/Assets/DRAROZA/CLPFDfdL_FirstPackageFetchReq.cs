/*
 * Sends one signed byte, bet, after mid 2 and pid 134. toBinary emits five bytes, and fromBinary
 * reads only the bet byte.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_FirstPackageFetchReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 134;
        /// <summary>
        /// [1->不对应任何档次，0->低档，1以上随机对应数据表随机项或首充担保项]
        /// </summary>
        public sbyte bet;

        public CLPFDfdL_FirstPackageFetchReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_FirstPackageFetchReq.mid);
            bw.Write(CLPFDfdL_FirstPackageFetchReq.pid);
            bw.Write(this.bet);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // If the byte is absent, the EndOfStreamException is swallowed and bet keeps its
                // prior value.
                this.bet = br.ReadSByte();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
