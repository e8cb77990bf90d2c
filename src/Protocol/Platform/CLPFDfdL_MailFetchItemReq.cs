/*
 * Serializes the request to claim one mail's attachments. toBinary writes mid 2, pid 40 and the
 * four-byte mail_id, 8 bytes in all, and fromBinary reads back only mail_id.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 领取邮件附件--请求
    /// </summary>
    public sealed class CLPFDfdL_MailFetchItemReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 40;
        /// <summary>
        /// [邮件ID]
        /// </summary>
        public int mail_id;

        public CLPFDfdL_MailFetchItemReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailFetchItemReq.mid);
            bw.Write(CLPFDfdL_MailFetchItemReq.pid);
            bw.Write(this.mail_id);
        }

        public void fromBinary(BinaryReader br)
        {
            // If fewer than four bytes remain, mail_id keeps its previous value and no error is
            // raised.
            try
            {
                this.mail_id = br.ReadInt32();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
