/*
 * Reply to a batch mail query, holding two lists in sequence: full CLPFDfdL_MailInfo records and
 * IDs of invalid mails. Each list goes out as an Int32 count followed by that many entries, mail
 * records first. fromBinary reads both lists back in the same order, after the mid/pid pair it
 * does not read. Each count must be 0 to 100 or a plain Exception is thrown.
 */
using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 批量查询邮件内容--响应
    /// </summary>
    public sealed class CLPFDfdL_MailBatchQueryContentAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 37;
        /// <summary>
        /// [邮件内容数组长度]
        /// </summary>
        public int result_len;
        /// <summary>
        /// [邮件内容]
        /// </summary>
        public CLPFDfdL_MailInfo[] result_array;
        /// <summary>
        /// result_array的最大允许长度 = 100
        /// </summary>
        public const int result_array_max_length = 100;
        /// <summary>
        /// [无效邮件ID数组长度]
        /// </summary>
        public int invalid_len;
        /// <summary>
        /// [已失效的邮件ID]
        /// </summary>
        public int[] invalid_array;
        /// <summary>
        /// invalid_array的最大允许长度 = 100
        /// </summary>
        public const int invalid_array_max_length = 100;

        public CLPFDfdL_MailBatchQueryContentAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailBatchQueryContentAck.mid);
            bw.Write(CLPFDfdL_MailBatchQueryContentAck.pid);
            // result_len is written before the limit check, so a throw leaves mid, pid and the
            // count already in the writer.
            bw.Write(this.result_len);
            if(result_len > result_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_MailBatchQueryContentAck.result_array数组长度超过规定限制，期望:{0} 实际:{1}", result_array_max_length, result_len));
            }

            // The loop bound is result_len, not result_array.Length, so the array must hold at
            // least that many non-null entries.
            for(int i = 0; i < this.result_len; ++i)
            {
                this.result_array[i].toBinary(bw);
            }
            // The second count follows the last mail record directly, so every record must be read
            // in full before invalid_len can be reached.
            bw.Write(this.invalid_len);
            if(invalid_len > invalid_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_MailBatchQueryContentAck.invalid_array数组长度超过规定限制，期望:{0} 实际:{1}", invalid_array_max_length, invalid_len));
            }

            for(int i = 0; i < this.invalid_len; ++i)
            {
                // Each ID is four bytes: two invalid IDs add 4 + 2×4 = 12 bytes after the mail
                // records.
                bw.Write(this.invalid_array[i]);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.result_len = br.ReadInt32();
                // A negative or over-100 count throws a plain Exception, which the
                // EndOfStreamException catch below lets through.
                if(result_len < 0 || result_len > result_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_MailBatchQueryContentAck.result_array数组长度超过规定限制，期望:{0} 实际:{1}", result_array_max_length, result_len));
                }
                this.result_array = new CLPFDfdL_MailInfo[this.result_len];
                for(int i = 0; i < result_array.Length; ++i)
                {
                    result_array[i] = new CLPFDfdL_MailInfo();
                    result_array[i].fromBinary(br);
                }
                // If the stream ends here, result_array stays filled and invalid_len and
                // invalid_array keep their previous values.
                this.invalid_len = br.ReadInt32();
                if(invalid_len < 0 || invalid_len > invalid_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_MailBatchQueryContentAck.invalid_array数组长度超过规定限制，期望:{0} 实际:{1}", invalid_array_max_length, invalid_len));
                }
                this.invalid_array = new int[this.invalid_len];
                for(int i = 0; i < invalid_array.Length; ++i)
                {
                    invalid_array[i] = br.ReadInt32();
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
