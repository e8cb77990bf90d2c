/*
 * Serializes the request to delete mails. toBinary writes mid 2, pid 42, the removal mode byte,
 * the ID count and each ID, and fromBinary reads the mode, count and IDs from a stream positioned
 * after the header pair. The count must stay within remove_ids_max_length, and when reading it
 * must also be non-negative.
 */
using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 删除邮件--请求
    /// </summary>
    public sealed class CLPFDfdL_MailRemoveReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 42;
        /// <summary>
        /// [删除方式]
        /// </summary>
        public sbyte remove_type;
        /// <summary>
        /// [要删除的邮件ID数组长度]
        /// </summary>
        public int remove_len;
        /// <summary>
        /// [要删除的邮件ID]
        /// </summary>
        public int[] remove_ids;
        /// <summary>
        /// remove_ids的最大允许长度 = 1000
        /// </summary>
        public const int remove_ids_max_length = 1000;

        public CLPFDfdL_MailRemoveReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailRemoveReq.mid);
            bw.Write(CLPFDfdL_MailRemoveReq.pid);
            bw.Write(this.remove_type);
            bw.Write(this.remove_len);
            if(remove_len > remove_ids_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_MailRemoveReq.remove_ids数组长度超过规定限制，期望:{0} 实际:{1}", remove_ids_max_length, remove_len));
            }

            // remove_ids needs at least remove_len entries. Three IDs give 2+2+1+4+12 = 21 bytes.
            for(int i = 0; i < this.remove_len; ++i)
            {
                bw.Write(this.remove_ids[i]);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.remove_type = br.ReadSByte();
                this.remove_len = br.ReadInt32();
                // Checking the count before allocation keeps a corrupt length such as -1 or 5000
                // from sizing the array. The check throws a plain Exception that the catch below
                // does not handle.
                if(remove_len < 0 || remove_len > remove_ids_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_MailRemoveReq.remove_ids数组长度超过规定限制，期望:{0} 实际:{1}", remove_ids_max_length, remove_len));
                }
                this.remove_ids = new int[this.remove_len];
                for(int i = 0; i < remove_ids.Length; ++i)
                {
                    remove_ids[i] = br.ReadInt32();
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
