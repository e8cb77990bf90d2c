/*
 * New-mail notice wrapping one CLPFDfdL_MailInfo. toBinary writes mid and pid, then hands the
 * writer to mail_info. fromBinary makes a new mail_info and lets it read its own fields.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 新邮件到达--通知
    /// </summary>
    public sealed class CLPFDfdL_MailArriveNtf : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 44;
        /// <summary>
        /// [新邮件]
        /// </summary>
        public CLPFDfdL_MailInfo mail_info;

        public CLPFDfdL_MailArriveNtf() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailArriveNtf.mid);
            bw.Write(CLPFDfdL_MailArriveNtf.pid);
            // mail_info is used directly here, so it has to be set before this call.
            this.mail_info.toBinary(bw);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Each read replaces any earlier mail_info with a new instance.
                this.mail_info = new CLPFDfdL_MailInfo();
                this.mail_info.fromBinary(br);
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
