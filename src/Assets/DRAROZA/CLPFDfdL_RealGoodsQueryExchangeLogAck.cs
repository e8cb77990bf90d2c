/*
 * Encodes a counted list of CLPFDfdL_RealGoodsExchangeLog entries under mid 2 and pid 143.
 * toBinary writes the header, a four-byte count and each entry through its own toBinary.
 * fromBinary reads the count, checks it against 0..100, then creates and reads each entry from the
 * same reader, so entry layout decides where the next one begins.
 */
using System;
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_RealGoodsQueryExchangeLogAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 143;
        /// <summary>
        /// log_array长度
        /// </summary>
        public int log_len;
        /// <summary>
        /// Only the first log_len elements are serialized, and each must be non-null when toBinary
        /// runs.
        /// </summary>
        public CLPFDfdL_RealGoodsExchangeLog[] log_array;
        /// <summary>
        /// log_array的最大允许长度 = 100
        /// </summary>
        public const int log_array_max_length = 100;

        public CLPFDfdL_RealGoodsQueryExchangeLogAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_RealGoodsQueryExchangeLogAck.mid);
            bw.Write(CLPFDfdL_RealGoodsQueryExchangeLogAck.pid);
            bw.Write(this.log_len);
            // The count is already written when this check runs. A negative count passes and emits
            // no entries.
            if(log_len > log_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_RealGoodsQueryExchangeLogAck.log_array数组长度超过规定限制，期望:{0} 实际:{1}", log_array_max_length, log_len));
            }

            for(int i = 0; i < this.log_len; ++i)
            {
                // Each entry writes its own fields straight after the previous one, with no
                // per-entry length.
                this.log_array[i].toBinary(bw);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.log_len = br.ReadInt32();
                // Counts outside 0..100 raise a plain Exception that is not caught by the
                // EndOfStreamException handler.
                if(log_len < 0 || log_len > log_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_RealGoodsQueryExchangeLogAck.log_array数组长度超过规定限制，期望:{0} 实际:{1}", log_array_max_length, log_len));
                }
                this.log_array = new CLPFDfdL_RealGoodsExchangeLog[this.log_len];
                for(int i = 0; i < log_array.Length; ++i)
                {
                    log_array[i] = new CLPFDfdL_RealGoodsExchangeLog();
                    // If the stream ends inside an entry, reading stops silently and the slots
                    // after it remain null.
                    log_array[i].fromBinary(br);
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
