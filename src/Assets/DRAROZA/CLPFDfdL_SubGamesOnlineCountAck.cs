/*
 * Encodes a list of CLPFDfdL_SubGamesOnlineCountInfo entries under mid 2 and pid 149. Its count is
 * a single unsigned byte. toBinary writes the header, the count and each entry through the entry's
 * own toBinary. fromBinary reads the count, checks it, then builds and reads each entry from the
 * same reader.
 */
using System;
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_SubGamesOnlineCountAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 149;
        /// <summary>
        /// array长度
        /// </summary>
        public byte array_len;
        /// <summary>
        /// Only the first array_len elements are written, and they must all be non-null.
        /// </summary>
        public CLPFDfdL_SubGamesOnlineCountInfo[] array;
        /// <summary>
        /// array的最大允许长度 = 100
        /// </summary>
        public const int array_max_length = 100;

        public CLPFDfdL_SubGamesOnlineCountAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_SubGamesOnlineCountAck.mid);
            bw.Write(CLPFDfdL_SubGamesOnlineCountAck.pid);
            // The count is one byte, so even an empty list needs just 2 + 2 + 1 = 5 bytes.
            bw.Write(this.array_len);
            // A byte cannot be negative, so only the upper bound of 100 is checked. Values 101 to
            // 255 throw after the count byte is written.
            if(array_len > array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_SubGamesOnlineCountAck.array数组长度超过规定限制，期望:{0} 实际:{1}", array_max_length, array_len));
            }

            for(int i = 0; i < this.array_len; ++i)
            {
                this.array[i].toBinary(bw);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.array_len = br.ReadByte();
                // The lower bound check is unnecessary because ReadByte returns 0..255. Anything
                // above 100 throws a plain Exception that escapes the catch.
                if(array_len > array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_SubGamesOnlineCountAck.array数组长度超过规定限制，期望:{0} 实际:{1}", array_max_length, array_len));
                }
                this.array = new CLPFDfdL_SubGamesOnlineCountInfo[this.array_len];
                for(int i = 0; i < array.Length; ++i)
                {
                    array[i] = new CLPFDfdL_SubGamesOnlineCountInfo();
                    // A stream that ends inside an entry ends the read quietly and leaves later
                    // slots null.
                    array[i].fromBinary(br);
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
