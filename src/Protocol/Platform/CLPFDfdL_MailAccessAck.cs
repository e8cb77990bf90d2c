/*
 * Mail-read reply carrying one signed-byte flag for remaining unread mail, 0 none and 1 some.
 * toBinary writes mid, pid and the flag. fromBinary reads just the flag and leaves it unchanged if
 * the stream is at its end.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查阅邮件--响应
    /// </summary>
    public sealed class CLPFDfdL_MailAccessAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 39;
        /// <summary>
        /// [是否还有未读邮件 0没有 1有]
        /// </summary>
        public sbyte has_unread_mail;

        public CLPFDfdL_MailAccessAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailAccessAck.mid);
            bw.Write(CLPFDfdL_MailAccessAck.pid);
            bw.Write(this.has_unread_mail);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.has_unread_mail = br.ReadSByte();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
