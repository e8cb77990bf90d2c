/*
 * Serializes new_phone, sms_app_key, sms_zone and sms_code as length-prefixed strings, followed by
 * sms_channel as a four-byte int. toBinary prepends mid 2 and pid 158, and fromBinary reads the
 * body fields in the same order without that header.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountPhoneChange2Req : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 158;
        /// <summary>
        /// [要更换的新手机号]
        /// </summary>
        public string new_phone;
        /// <summary>
        /// [第2次验证使用的app_key]
        /// </summary>
        public string sms_app_key;
        /// <summary>
        /// [第2次验证使用的区码]
        /// </summary>
        public string sms_zone;
        /// <summary>
        /// [第2次短信验证码]
        /// </summary>
        public string sms_code;
        /// <summary>
        /// [第2次验证方式，0->纯短信方式，1->祥云设备指纹验证方式]
        /// </summary>
        public int sms_channel;

        public CLPFDfdL_AccountPhoneChange2Req() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountPhoneChange2Req.mid);
            bw.Write(CLPFDfdL_AccountPhoneChange2Req.pid);
            // The limits given to SafeWriteString (16, 64, 10, 10) have no counterpart in
            // fromBinary.
            NetHelper.SafeWriteString(bw, this.new_phone, 16);
            NetHelper.SafeWriteString(bw, this.sms_app_key, 64);
            NetHelper.SafeWriteString(bw, this.sms_zone, 10);
            NetHelper.SafeWriteString(bw, this.sms_code, 10);
            bw.Write(this.sms_channel);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Each read takes a ushort byte count and then that many UTF-8 bytes. A stream
                // that ends partway leaves the remaining fields untouched and the call returns
                // normally.
                this.new_phone = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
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
