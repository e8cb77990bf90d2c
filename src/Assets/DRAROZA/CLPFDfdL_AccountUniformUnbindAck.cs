/*
 * Wraps one signed status byte under mid 2 and pid 163. toBinary outputs the header and errcode,
 * five bytes, and fromBinary reads back only errcode.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountUniformUnbindAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 163;
        /// <summary>
        /// [0->成功 -1->类型错误 -2->账号无效  -3->无需绑定 -4->短信已发送(祥云设备指纹验证方式) -5->短信验证码无效 -6->当前验证码必须使用祥云接口新发送后才能使用]
        /// </summary>
        public sbyte errcode;

        public CLPFDfdL_AccountUniformUnbindAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountUniformUnbindAck.mid);
            bw.Write(CLPFDfdL_AccountUniformUnbindAck.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            // When no byte remains, the read ends silently and errcode is left as it was, 0 on a
            // newly built instance.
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
