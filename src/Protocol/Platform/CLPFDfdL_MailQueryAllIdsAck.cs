/*
 * Serializes the reply that lists every mail ID. toBinary writes mid 2, pid 35, the count and that
 * many four-byte IDs, and fromBinary reads the count and IDs from a stream already past the header
 * pair. Counts above array_max_length are rejected on both sides, and negative counts are also
 * rejected when reading.
 */
using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查询所有邮件ID--响应
    /// </summary>
    public sealed class CLPFDfdL_MailQueryAllIdsAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 35;
        /// <summary>
        /// [邮件ID数组长度]
        /// </summary>
        public int len;
        /// <summary>
        /// [邮件ID数组]
        /// </summary>
        public int[] array;
        /// <summary>
        /// array的最大允许长度 = 1000
        /// </summary>
        public const int array_max_length = 1000;

        public CLPFDfdL_MailQueryAllIdsAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailQueryAllIdsAck.mid);
            bw.Write(CLPFDfdL_MailQueryAllIdsAck.pid);
            bw.Write(this.len);
            if(len > array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_MailQueryAllIdsAck.array数组长度超过规定限制，期望:{0} 实际:{1}", array_max_length, len));
            }

            // array must hold at least len entries. With len 3 the message is 2+2+4+12 = 20 bytes.
            for(int i = 0; i < this.len; ++i)
            {
                bw.Write(this.array[i]);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.len = br.ReadInt32();
                if(len < 0 || len > array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_MailQueryAllIdsAck.array数组长度超过规定限制，期望:{0} 实际:{1}", array_max_length, len));
                }
                // The array is sized from the validated count, so at most 1000 IDs (4000 bytes)
                // are allocated. A stream that ends partway through the list leaves the remaining
                // slots at 0.
                this.array = new int[this.len];
                for(int i = 0; i < array.Length; ++i)
                {
                    array[i] = br.ReadInt32();
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
