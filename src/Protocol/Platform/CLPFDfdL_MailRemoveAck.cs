/*
 * Serializes the reply to a mail deletion. toBinary writes mid 2, pid 43, the error code, the
 * unread-mail flag, the count of removed IDs and the IDs themselves. fromBinary reads the same
 * fields starting at errcode, so the caller must already have consumed the header pair. Counts
 * above removed_ids_max_length are rejected on both sides.
 */
using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 删除邮件--响应
    /// </summary>
    public sealed class CLPFDfdL_MailRemoveAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 43;
        /// <summary>
        /// [错误码 0成功]
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// [是否还有未读邮件 0没有 1有]
        /// </summary>
        public sbyte has_unread_mail;
        /// <summary>
        /// [已删除的邮件ID数组长度]
        /// </summary>
        public int removed_len;
        /// <summary>
        /// [已删除的邮件ID]
        /// </summary>
        public int[] removed_ids;
        /// <summary>
        /// removed_ids的最大允许长度 = 1000
        /// </summary>
        public const int removed_ids_max_length = 1000;

        public CLPFDfdL_MailRemoveAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailRemoveAck.mid);
            bw.Write(CLPFDfdL_MailRemoveAck.pid);
            bw.Write(this.errcode);
            bw.Write(this.has_unread_mail);
            bw.Write(this.removed_len);
            if(removed_len > removed_ids_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_MailRemoveAck.removed_ids数组长度超过规定限制，期望:{0} 实际:{1}", removed_ids_max_length, removed_len));
            }

            // removed_ids must have at least removed_len entries. Two removed IDs give 2+2+1+1+4+8
            // = 18 bytes.
            for(int i = 0; i < this.removed_len; ++i)
            {
                bw.Write(this.removed_ids[i]);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            // An early end of stream is swallowed. A short message leaves later fields at their
            // previous values and removed_ids partly filled with zeros, while the range exception
            // below is not caught here.
            try
            {
                this.errcode = br.ReadSByte();
                this.has_unread_mail = br.ReadSByte();
                this.removed_len = br.ReadInt32();
                if(removed_len < 0 || removed_len > removed_ids_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_MailRemoveAck.removed_ids数组长度超过规定限制，期望:{0} 实际:{1}", removed_ids_max_length, removed_len));
                }
                this.removed_ids = new int[this.removed_len];
                for(int i = 0; i < removed_ids.Length; ++i)
                {
                    removed_ids[i] = br.ReadInt32();
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
