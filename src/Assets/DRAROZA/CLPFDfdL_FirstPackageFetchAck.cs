/*
 * Encodes a status byte and a counted list of CLPFDfdL_ItemInfo entries under mid 2 and pid 135.
 * toBinary writes the header, errcode, a four-byte count and each entry through its own toBinary.
 * fromBinary reads errcode and the count, then builds and reads each entry in turn. The count is
 * limited to 0..100.
 */
using System;
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_FirstPackageFetchAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 135;
        /// <summary>
        /// [0->成功; -1->该档次已无数据可以领取(或领取功能未开启)]
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// items长度
        /// </summary>
        public int item_len;
        /// <summary>
        /// 奖励列表
        /// </summary>
        public CLPFDfdL_ItemInfo[] items;
        /// <summary>
        /// items的最大允许长度 = 100
        /// </summary>
        public const int items_max_length = 100;

        public CLPFDfdL_FirstPackageFetchAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_FirstPackageFetchAck.mid);
            bw.Write(CLPFDfdL_FirstPackageFetchAck.pid);
            bw.Write(this.errcode);
            // The count is written as an Int32, so an empty list still yields 9 bytes: header 4,
            // errcode 1, count 4.
            bw.Write(this.item_len);
            // The limit is checked after the count is already in the writer. A negative value
            // skips the loop and writes no entries.
            if(item_len > items_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_FirstPackageFetchAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
            }

            // Entries are taken by item_len, so items must contain at least that many non-null
            // elements.
            for(int i = 0; i < this.item_len; ++i)
            {
                this.items[i].toBinary(bw);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.errcode = br.ReadSByte();
                this.item_len = br.ReadInt32();
                // An out-of-range count raises a plain Exception that the EndOfStreamException
                // handler does not catch.
                if(item_len < 0 || item_len > items_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_FirstPackageFetchAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                }
                this.items = new CLPFDfdL_ItemInfo[this.item_len];
                for(int i = 0; i < items.Length; ++i)
                {
                    items[i] = new CLPFDfdL_ItemInfo();
                    // A stream that ends inside this loop stops reading silently, leaving the
                    // following slots null.
                    items[i].fromBinary(br);
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
