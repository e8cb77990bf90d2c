/*
 * Wraps one signed status byte under mid 2 and pid 157. toBinary writes the header plus errcode,
 * five bytes in all, and fromBinary reads back only errcode.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountPhoneChange1Ack : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 157;
        /// <summary>
        /// [0->成功 -1->短信已发送(纯短信方式) -4->短信已发送(祥云设备指纹验证方式) -5->短信验证码无效]
        /// </summary>
        public sbyte errcode;

        public CLPFDfdL_AccountPhoneChange1Ack() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountPhoneChange1Ack.mid);
            bw.Write(CLPFDfdL_AccountPhoneChange1Ack.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            // A missing status byte ends the read quietly, leaving errcode as it was before the
            // call; a new instance keeps 0.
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
