/*
 * Gateway login reply (mid 1, pid 3) with the player's profile, currencies and an item list.
 * toBinary writes the mid/pid header and then every field. fromBinary reads the same fields in the
 * same order, starting after the header that processPackage has already consumed. On the read side
 * the body is 93 fixed bytes, two ushort-length-prefixed UTF-8 strings, and then item_len items.
 * The item count is limited to 0..200 when reading and to at most 200 when writing.
 */
using System;
using System.IO;
using System.Text;

namespace DRAROZA
{
    /// <summary>
    /// 登录--响应
    /// </summary>
    public sealed class CLGTDishuBt_LoginAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 1;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 3;
        /// <summary>
        /// 错误码 0成功 -1令牌无效
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// 玩家ID
        /// </summary>
        public int user_id;
        /// <summary>
        /// 昵称
        /// </summary>
        public string nickname;
        /// <summary>
        /// 头像ID
        /// </summary>
        public int head;
        /// <summary>
        /// 绑定手机号
        /// </summary>
        public string phone;
        /// <summary>
        /// 等级
        /// </summary>
        public int level;
        /// <summary>
        /// 等级经验
        /// </summary>
        public long level_exp;
        /// <summary>
        /// VIP等级
        /// </summary>
        public int vip_level;
        /// <summary>
        /// 金币
        /// </summary>
        public long currency;
        /// <summary>
        /// 钻石
        /// </summary>
        public long diamond;
        /// <summary>
        /// 积分
        /// </summary>
        public long integral;
        /// <summary>
        /// 公会ID
        /// </summary>
        public int guild_id;
        /// <summary>
        /// 已解锁锤子倍率
        /// </summary>
        public long unlock_gun;
        /// <summary>
        /// 当前锤子ID
        /// </summary>
        public int gun_id;
        /// <summary>
        /// 连击倍数
        /// </summary>
        public int multiple_hit;
        /// <summary>
        /// 能量
        /// </summary>
        public long laser_energy;
        /// <summary>
        /// 是否已领首充礼包
        /// </summary>
        public sbyte fetched_first_package;
        /// <summary>
        /// 是否已完成首充
        /// </summary>
        public sbyte finish_first_recharge;
        /// <summary>
        /// 是否已改名
        /// </summary>
        public sbyte is_change_name;
        /// <summary>
        /// 是否有未读邮件
        /// </summary>
        public sbyte has_unread_mail;
        /// <summary>
        /// 服务器时间(毫秒)
        /// </summary>
        public ulong server_time;
        /// <summary>
        /// 道具数组长度
        /// </summary>
        public int item_len;
        public CLPFDfdL_ItemInfo[] items;
        /// <summary>
        /// items的最大允许长度 = 200
        /// </summary>
        public const int items_max_length = 200;

        public CLGTDishuBt_LoginAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLGTDishuBt_LoginAck.mid);
            bw.Write(CLGTDishuBt_LoginAck.pid);
            // The field order and types from here down must match fromBinary one for one; any
            // shift misreads every later field.
            bw.Write(this.errcode);
            bw.Write(this.user_id);
            NetHelper.SafeWriteString(bw, this.nickname, 32);
            bw.Write(this.head);
            NetHelper.SafeWriteString(bw, this.phone, 32);
            bw.Write(this.level);
            bw.Write(this.level_exp);
            bw.Write(this.vip_level);
            bw.Write(this.currency);
            bw.Write(this.diamond);
            bw.Write(this.integral);
            bw.Write(this.guild_id);
            bw.Write(this.unlock_gun);
            bw.Write(this.gun_id);
            bw.Write(this.multiple_hit);
            bw.Write(this.laser_energy);
            bw.Write(this.fetched_first_package);
            bw.Write(this.finish_first_recharge);
            bw.Write(this.is_change_name);
            bw.Write(this.has_unread_mail);
            bw.Write(this.server_time);
            // item_len, not items.Length, decides how many items are written, so items must hold
            // at least item_len entries.
            bw.Write(this.item_len);
            // The count has already been written when this check runs; a value over 200 throws
            // instead of writing items.
            if(item_len > items_max_length)
            {
                throw new Exception(string.Format("CLGTDishuBt_LoginAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
            }

            for(int i = 0; i < this.item_len; ++i)
            {
                // Each item writes its own bytes in sequence. The receiving side reads them back
                // in the same loop order.
                this.items[i].toBinary(bw);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Reading starts at the body; the mid/pid header must already be consumed.
                this.errcode = br.ReadSByte();
                this.user_id = br.ReadInt32();
                // The nickname and phone are each a ushort byte count followed by UTF-8 bytes. A
                // count of 0 gives an empty string.
                this.nickname = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.head = br.ReadInt32();
                this.phone = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.level = br.ReadInt32();
                this.level_exp = br.ReadInt64();
                this.vip_level = br.ReadInt32();
                this.currency = br.ReadInt64();
                this.diamond = br.ReadInt64();
                this.integral = br.ReadInt64();
                this.guild_id = br.ReadInt32();
                this.unlock_gun = br.ReadInt64();
                this.gun_id = br.ReadInt32();
                this.multiple_hit = br.ReadInt32();
                this.laser_energy = br.ReadInt64();
                this.fetched_first_package = br.ReadSByte();
                this.finish_first_recharge = br.ReadSByte();
                this.is_change_name = br.ReadSByte();
                this.has_unread_mail = br.ReadSByte();
                this.server_time = br.ReadUInt64();
                this.item_len = br.ReadInt32();
                // A count below 0 or above 200 throws a plain Exception. The EndOfStreamException
                // handler does not catch it, so it leaves fromBinary and processPackage. For
                // example, 200 is accepted, while 201 and -1 throw.
                if(item_len < 0 || item_len > items_max_length)
                {
                    throw new Exception(string.Format("CLGTDishuBt_LoginAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                }
                // The array is sized from the received count, so a count of 0 gives an empty
                // array, not null.
                this.items = new CLPFDfdL_ItemInfo[this.item_len];
                for(int i = 0; i < items.Length; ++i)
                {
                    // A fresh instance is made per slot and read straight from the shared reader,
                    // so each item consumes exactly its own bytes.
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
