/*
 * Serializes a mail record that has no mid or pid header of its own. The layout is id, title,
 * content, receive time, state, item count, then each item via CLPFDfdL_ItemInfo. fromBinary reads
 * the fields back in that order and rejects item counts outside 0 to 100.
 */
using System;
using System.IO;
using System.Text;

namespace DRAROZA
{
    /// <summary>
    /// 邮件信息
    /// </summary>
    public sealed class CLPFDfdL_MailInfo : INetProtocol
    {
        /// <summary>
        /// [邮件ID]
        /// </summary>
        public int id;
        /// <summary>
        /// [标题]
        /// </summary>
        public string title;
        /// <summary>
        /// [内容]
        /// </summary>
        public string content;
        /// <summary>
        /// [接收时间(秒级时间戳)]
        /// </summary>
        public ulong receive_time;
        /// <summary>
        /// [状态 1未读 2已读未领取 3已读已领取]
        /// </summary>
        public sbyte state;
        /// <summary>
        /// [附件物品数组长度]
        /// </summary>
        public int item_len;
        /// <summary>
        /// [附件物品]
        /// </summary>
        public CLPFDfdL_ItemInfo[] items;
        /// <summary>
        /// items的最大允许长度 = 100
        /// </summary>
        public const int items_max_length = 100;

        public CLPFDfdL_MailInfo() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(this.id);
            // Strings go through NetHelper.SafeWriteString with a limit of 64 for the title and
            // 4096 for the content. fromBinary expects each string as a UInt16 byte count followed
            // by that many UTF-8 bytes.
            NetHelper.SafeWriteString(bw, this.title, 64);
            NetHelper.SafeWriteString(bw, this.content, 4096);
            bw.Write(this.receive_time);
            bw.Write(this.state);
            bw.Write(this.item_len);
            if(item_len > items_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_MailInfo.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
            }

            // items must hold at least item_len entries, or this loop indexes past its end.
            for(int i = 0; i < this.item_len; ++i)
            {
                this.items[i].toBinary(bw);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.id = br.ReadInt32();
                // BinaryReader.ReadBytes returns fewer bytes instead of throwing when the stream
                // runs short, so a cut-off title decodes to a shorter string. For example, a count
                // of 5 followed by only 3 bytes decodes those 3 bytes, and the next ReadUInt16
                // then ends the read.
                this.title = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.content = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.receive_time = br.ReadUInt64();
                this.state = br.ReadSByte();
                this.item_len = br.ReadInt32();
                // A negative or oversized count throws a plain Exception, which the catch below
                // does not handle.
                if(item_len < 0 || item_len > items_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_MailInfo.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                }
                this.items = new CLPFDfdL_ItemInfo[this.item_len];
                for(int i = 0; i < items.Length; ++i)
                {
                    items[i] = new CLPFDfdL_ItemInfo();
                    items[i].fromBinary(br);
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
