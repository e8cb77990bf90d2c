/*
 * Carries a signed status byte followed by a nickname string, under mid 2 and pid 165. toBinary
 * writes both after the header, and fromBinary reads errcode and then the string.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    public sealed class CLPFDfdL_PlayerNicknameQueryAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 165;
        /// <summary>
        /// [0->找到;-1->未找到]
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// [昵称,id正确,errcode为0才有效]
        /// </summary>
        public string nickname;

        public CLPFDfdL_PlayerNicknameQueryAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_PlayerNicknameQueryAck.mid);
            bw.Write(CLPFDfdL_PlayerNicknameQueryAck.pid);
            bw.Write(this.errcode);
            // nickname is written whatever errcode holds, with limit 32 passed to
            // NetHelper.SafeWriteString.
            NetHelper.SafeWriteString(bw, this.nickname, 32);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.errcode = br.ReadSByte();
                // The string is read as a ushort byte count plus UTF-8 bytes, even when errcode
                // reports failure. If the stream ends here, nickname keeps its earlier value.
                this.nickname = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
