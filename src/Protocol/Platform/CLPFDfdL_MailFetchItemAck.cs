/*
 * Serializes the reply to a mail-attachment claim. toBinary writes mid 2 and pid 41, then the
 * error code, the unread-mail flag, the item count and each item through
 * CLPFDfdL_ItemInfo.toBinary. fromBinary reads these fields starting at errcode, so it expects the
 * stream to sit just past the mid and pid pair. Item counts above items_max_length are rejected on
 * both sides, and negative counts are also rejected when reading.
 */
using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 领取邮件附件--响应
    /// </summary>
    public sealed class CLPFDfdL_MailFetchItemAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 41;
        /// <summary>
        /// [错误码 0成功]
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// [是否还有未读邮件 0没有 1有]
        /// </summary>
        public sbyte has_unread_mail;
        /// <summary>
        /// [领取的物品数组长度]
        /// </summary>
        public int item_len;
        /// <summary>
        /// [领取的物品]
        /// </summary>
        public CLPFDfdL_ItemInfo[] items;
        /// <summary>
        /// items的最大允许长度 = 100
        /// </summary>
        public const int items_max_length = 100;

        public CLPFDfdL_MailFetchItemAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailFetchItemAck.mid);
            bw.Write(CLPFDfdL_MailFetchItemAck.pid);
            bw.Write(this.errcode);
            bw.Write(this.has_unread_mail);
            bw.Write(this.item_len);
            if(item_len > items_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_MailFetchItemAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
            }

            // items must hold at least item_len entries, or this loop indexes past its end. With
            // item_len 0, exactly 10 bytes are written: 2+2+1+1+4.
            for(int i = 0; i < this.item_len; ++i)
            {
                this.items[i].toBinary(bw);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            // A truncated stream ends the read quietly: fields read so far keep their new values,
            // and the rest keep what they held before. The range exception below is not an
            // EndOfStreamException, so it reaches the caller.
            try
            {
                this.errcode = br.ReadSByte();
                this.has_unread_mail = br.ReadSByte();
                this.item_len = br.ReadInt32();
                if(item_len < 0 || item_len > items_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_MailFetchItemAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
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
