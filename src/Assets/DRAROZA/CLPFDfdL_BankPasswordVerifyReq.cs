/*
 * Carries one password string after mid 2 and pid 168, written with NetHelper.SafeWriteString and
 * read back as a ushort byte count followed by UTF-8 bytes.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    public sealed class CLPFDfdL_BankPasswordVerifyReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 168;
        /// <summary>
        /// [保险柜密码，3~12位字符]
        /// </summary>
        public string password;

        public CLPFDfdL_BankPasswordVerifyReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_BankPasswordVerifyReq.mid);
            bw.Write(CLPFDfdL_BankPasswordVerifyReq.pid);
            // The limit 64 applies only when writing. fromBinary takes any length the two-byte
            // prefix gives.
            NetHelper.SafeWriteString(bw, this.password, 64);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // At end of stream the exception is swallowed, so password keeps its previous
                // value or gets a shortened one.
                this.password = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
