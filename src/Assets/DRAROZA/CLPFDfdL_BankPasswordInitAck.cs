/*
 * Carries one signed status byte under mid 2 and pid 167. toBinary writes header plus errcode,
 * five bytes, and fromBinary reads only errcode.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_BankPasswordInitAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 167;
        /// <summary>
        /// [0->成功 -1->已初始化]
        /// </summary>
        public sbyte errcode;

        public CLPFDfdL_BankPasswordInitAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_BankPasswordInitAck.mid);
            bw.Write(CLPFDfdL_BankPasswordInitAck.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            // If the byte is missing, the read stops without error and errcode keeps its earlier
            // value.
            try
            {
                this.errcode = br.ReadSByte();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
