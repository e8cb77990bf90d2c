/*
 * Request for the content of several mails by ID, plus a language string. toBinary writes mid,
 * pid, the count len, that many Int32 IDs, then language through NetHelper.SafeWriteString.
 * fromBinary reads the count, checks it is 0 to 100, reads the IDs and then the language, without
 * the mid/pid pair.
 */
using System;
using System.IO;
using System.Text;

namespace DRAROZA
{
    /// <summary>
    /// 批量查询邮件内容--请求
    /// </summary>
    public sealed class CLPFDfdL_MailBatchQueryContentReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 36;
        /// <summary>
        /// [邮件ID数组长度]
        /// </summary>
        public int len;
        /// <summary>
        /// [要查询的邮件ID]
        /// </summary>
        public int[] array;
        /// <summary>
        /// array的最大允许长度 = 100
        /// </summary>
        public const int array_max_length = 100;
        /// <summary>
        /// [语言]
        /// </summary>
        public string language;

        public CLPFDfdL_MailBatchQueryContentReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailBatchQueryContentReq.mid);
            bw.Write(CLPFDfdL_MailBatchQueryContentReq.pid);
            bw.Write(this.len);
            // The count is already written when this throws; a negative len passes and writes no
            // IDs.
            if(len > array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_MailBatchQueryContentReq.array数组长度超过规定限制，期望:{0} 实际:{1}", array_max_length, len));
            }

            // Loops over len, not array.Length, so array must hold at least len IDs.
            for(int i = 0; i < this.len; ++i)
            {
                bw.Write(this.array[i]);
            }
            // language comes after the IDs, so with three IDs it starts 4 + 3×4 = 16 bytes after
            // mid and pid.
            NetHelper.SafeWriteString(bw, this.language, 16);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.len = br.ReadInt32();
                // A count outside 0 to 100 throws before the array is made; this Exception is not
                // caught below.
                if(len < 0 || len > array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_MailBatchQueryContentReq.array数组长度超过规定限制，期望:{0} 实际:{1}", array_max_length, len));
                }
                this.array = new int[this.len];
                for(int i = 0; i < array.Length; ++i)
                {
                    array[i] = br.ReadInt32();
                }
                // language is read as a UInt16 byte count then UTF-8 bytes, and only after all len
                // IDs.
                this.language = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
