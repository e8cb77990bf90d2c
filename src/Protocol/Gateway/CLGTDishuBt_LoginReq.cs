/*
 * Gateway login request (mid 1, pid 2): a login type and a token string. toBinary writes the
 * mid/pid header, the int32 type and the token through NetHelper.SafeWriteString. fromBinary reads
 * the type and the token after the header that processPackage has already consumed.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    /// <summary>
    /// 登录--请求
    /// </summary>
    public sealed class CLGTDishuBt_LoginReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 1;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 2;
        /// <summary>
        /// [登录方式 1游客 2手机 4微信]
        /// </summary>
        public int login_type;
        /// <summary>
        /// [加密后的登录凭证]
        /// </summary>
        public string token;

        public CLGTDishuBt_LoginReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLGTDishuBt_LoginReq.mid);
            bw.Write(CLGTDishuBt_LoginReq.pid);
            bw.Write(this.login_type);
            NetHelper.SafeWriteString(bw, this.token, 512);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.login_type = br.ReadInt32();
                // The token is a ushort byte count plus UTF-8 bytes. If the stream is cut short,
                // the string is shorter rather than an error.
                this.token = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
