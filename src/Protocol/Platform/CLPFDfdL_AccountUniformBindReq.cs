/*
 * Bind request carrying a phone number, SMS verification fields, a one-byte bind type and a token.
 * toBinary writes mid and pid, then each string through NetHelper.SafeWriteString and the type
 * byte, in field order. fromBinary reads the same fields back in that order, starting after the
 * mid/pid pair it does not read.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    /// <summary>
    /// 账号绑定--请求
    /// </summary>
    public sealed class CLPFDfdL_AccountUniformBindReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 160;
        /// <summary>
        /// [手机号码]
        /// </summary>
        public string phone;
        /// <summary>
        /// [祥云sms短信验证使用的app_key]
        /// </summary>
        public string sms_app_key;
        /// <summary>
        /// [短信验证使用的区码]
        /// </summary>
        public string sms_zone;
        /// <summary>
        /// [短信验证码]
        /// </summary>
        public string sms_code;
        /// <summary>
        /// [绑定类型客户端定义]
        /// </summary>
        public byte type;
        /// <summary>
        /// [绑定的账号凭证]
        /// </summary>
        public string token;

        public CLPFDfdL_AccountUniformBindReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountUniformBindReq.mid);
            bw.Write(CLPFDfdL_AccountUniformBindReq.pid);
            NetHelper.SafeWriteString(bw, this.phone, 16);
            NetHelper.SafeWriteString(bw, this.sms_app_key, 64);
            NetHelper.SafeWriteString(bw, this.sms_zone, 10);
            NetHelper.SafeWriteString(bw, this.sms_code, 10);
            bw.Write(this.type);
            NetHelper.SafeWriteString(bw, this.token, 512);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Each string is read as a UInt16 byte count followed by that many UTF-8 bytes.
                // ReadBytes returns fewer bytes rather than throwing on a short stream, so only
                // the count read can reach the EndOfStreamException catch.
                this.phone = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.sms_app_key = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.sms_zone = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.sms_code = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                // The type byte sits between sms_code and token, so the write and read orders must
                // stay in step.
                this.type = br.ReadByte();
                this.token = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
