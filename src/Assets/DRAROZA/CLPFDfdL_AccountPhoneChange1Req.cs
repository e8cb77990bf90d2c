/*
 * Serializes four strings and an int. toBinary writes the header (mid 2, pid 156), then phone,
 * sms_app_key, sms_zone and sms_code via NetHelper.SafeWriteString, then sms_channel as a
 * little-endian Int32. fromBinary reads those fields back in that order and skips the header.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountPhoneChange1Req : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 156;
        /// <summary>
        /// [当前手机号码]
        /// </summary>
        public string phone;
        /// <summary>
        /// [第1次验证使用的app_key]
        /// </summary>
        public string sms_app_key;
        /// <summary>
        /// [第1次验证使用的区码]
        /// </summary>
        public string sms_zone;
        /// <summary>
        /// [第1次短信验证码]
        /// </summary>
        public string sms_code;
        /// <summary>
        /// [第1次验证方式，0->纯短信方式，1->祥云设备指纹验证方式]
        /// </summary>
        public int sms_channel;

        public CLPFDfdL_AccountPhoneChange1Req() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountPhoneChange1Req.mid);
            bw.Write(CLPFDfdL_AccountPhoneChange1Req.pid);
            // The limits passed here (16, 64, 10, 10) are not applied again when reading.
            NetHelper.SafeWriteString(bw, this.phone, 16);
            NetHelper.SafeWriteString(bw, this.sms_app_key, 64);
            NetHelper.SafeWriteString(bw, this.sms_zone, 10);
            NetHelper.SafeWriteString(bw, this.sms_code, 10);
            bw.Write(this.sms_channel);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Each string is read as a ushort byte count followed by UTF-8 bytes. If the
                // stream ends, later fields keep their earlier values and no error reaches the
                // caller.
                this.phone = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.sms_app_key = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.sms_zone = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.sms_code = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.sms_channel = br.ReadInt32();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
