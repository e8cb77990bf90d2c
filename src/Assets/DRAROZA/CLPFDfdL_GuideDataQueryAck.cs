/*
 * Encodes a counted list of Int32 flags under mid 2 and pid 145. toBinary writes the header, a
 * four-byte count and each flag. fromBinary reads the count, checks it is within 0..100, allocates
 * a new int array and fills it from the reader. With three flags the output is 2 + 2 + 4 + 3 × 4 =
 * 20 bytes.
 */
using System;
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_GuideDataQueryAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 145;
        /// <summary>
        /// flag_array长度
        /// </summary>
        public int flag_len;
        /// <summary>
        /// 引导状态标记
        /// </summary>
        public int[] flag_array;
        /// <summary>
        /// flag_array的最大允许长度 = 100
        /// </summary>
        public const int flag_array_max_length = 100;

        public CLPFDfdL_GuideDataQueryAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuideDataQueryAck.mid);
            bw.Write(CLPFDfdL_GuideDataQueryAck.pid);
            bw.Write(this.flag_len);
            // The count is validated only after being written. A negative count passes the check
            // and writes no flags.
            if(flag_len > flag_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_GuideDataQueryAck.flag_array数组长度超过规定限制，期望:{0} 实际:{1}", flag_array_max_length, flag_len));
            }

            // Flags are taken by flag_len, so flag_array must hold at least that many elements.
            for(int i = 0; i < this.flag_len; ++i)
            {
                bw.Write(this.flag_array[i]);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.flag_len = br.ReadInt32();
                // A count outside 0..100 throws a plain Exception, which propagates past the
                // handler below.
                if(flag_len < 0 || flag_len > flag_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_GuideDataQueryAck.flag_array数组长度超过规定限制，期望:{0} 实际:{1}", flag_array_max_length, flag_len));
                }
                this.flag_array = new int[this.flag_len];
                // If the stream ends mid-array, the remaining slots stay 0 and the call returns
                // normally.
                for(int i = 0; i < flag_array.Length; ++i)
                {
                    flag_array[i] = br.ReadInt32();
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
