/*
 * Holds one signed status byte under mid 2 and pid 159. toBinary emits the header and errcode,
 * five bytes, while fromBinary consumes only the errcode byte.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountPhoneChange2Ack : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 159;
        /// <summary>
        /// [0->成功 -1->该手机号已被绑定 -2->该账号无效 -3->手机号无效 -4->短信已发送(祥云设备指纹验证方式) -5->短信验证码无效 -6->当前验证码必须使用祥云接口新发送后才能使用]
        /// </summary>
        public sbyte errcode;

        public CLPFDfdL_AccountPhoneChange2Ack() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountPhoneChange2Ack.mid);
            bw.Write(CLPFDfdL_AccountPhoneChange2Ack.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            // If the body is empty, the EndOfStreamException is absorbed and errcode stays
            // unchanged, which on a fresh instance is 0.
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
