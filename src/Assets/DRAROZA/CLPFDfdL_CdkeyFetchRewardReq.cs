/*
 * Carries one string, code, after mid 2 and pid 150. toBinary uses NetHelper.SafeWriteString with
 * limit 20, and fromBinary reads a ushort byte count and then UTF-8 bytes.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    public sealed class CLPFDfdL_CdkeyFetchRewardReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 150;
        /// <summary>
        /// [兑换码]
        /// </summary>
        public string code;

        public CLPFDfdL_CdkeyFetchRewardReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_CdkeyFetchRewardReq.mid);
            bw.Write(CLPFDfdL_CdkeyFetchRewardReq.pid);
            NetHelper.SafeWriteString(bw, this.code, 20);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // No limit is checked here. On a truncated stream the exception is caught and code
                // keeps its earlier value.
                this.code = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
