/*
 * Carries one signed status byte under mid 2 and pid 155, so toBinary emits five bytes in all and
 * fromBinary reads only the single errcode byte.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountPhoneBindAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 155;
        /// <summary>
        /// [0->成功 -1->该帐号已绑定 -2->帐号无效 -3->设备已绑定 -4->IP限制，即当前IP已绑定过账号 -5->短信验证码无效]
        /// </summary>
        public sbyte errcode;

        public CLPFDfdL_AccountPhoneBindAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountPhoneBindAck.mid);
            bw.Write(CLPFDfdL_AccountPhoneBindAck.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            // On an empty body the EndOfStreamException is swallowed and errcode keeps its
            // previous value; a fresh instance therefore reads as 0.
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
