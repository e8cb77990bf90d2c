/*
 * Carries a single md5 string after mid 2 and pid 147. toBinary passes it to
 * NetHelper.SafeWriteString with limit 40, and fromBinary reads it back as a ushort length and
 * UTF-8 bytes.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    public sealed class CLPFDfdL_ClientConfigPublishNtf : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 147;
        /// <summary>
        /// [最近一次发布的版本的md5验证码(因为是ascii编码，所以只取头前40个)]
        /// </summary>
        public string md5;

        public CLPFDfdL_ClientConfigPublishNtf() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_ClientConfigPublishNtf.mid);
            bw.Write(CLPFDfdL_ClientConfigPublishNtf.pid);
            NetHelper.SafeWriteString(bw, this.md5, 40);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // The reader does not cap the length at 40. It decodes however many bytes the
                // prefix announces, and quietly stops if the stream ends.
                this.md5 = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
