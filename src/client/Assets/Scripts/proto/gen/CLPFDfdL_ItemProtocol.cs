using System.IO;
using DRAROZA;

namespace DRAROZA {

    /// <summary>
    /// 放弃/离开
    /// </summary>
    public sealed class CLPFDfdL_LogoutReq : INetProtocol {
        /// <summary>
        /// Every message here uses mid 2 and is told apart by pid, and each pid from 0 to 33
        /// appears once in this file. Both values go on the wire, so the peer must use the same
        /// pair.
        /// </summary>
        public const ushort mid = 2;
        public const ushort pid = 0;

            public CLPFDfdL_LogoutReq() {
            } // end of public CLPFDfdL_LogoutReq
            public void toBinary(BinaryWriter bw) {
            // toBinary writes the mid/pid header, but fromBinary never reads it back. The reader
            // must already be past those 4 bytes when fromBinary is called. BinaryWriter writes
            // little-endian, so mid 2 goes out as bytes 02 00.
            bw.Write(mid);
            bw.Write(pid);
            } // end of toBinary
            /// <summary>
            /// There is no payload; the whole message is the 4-byte header, so there is nothing to
            /// read.
            /// </summary>
            public void fromBinary(BinaryReader br) {
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_LogoutReq

    public sealed class CLPFDfdL_ResSyncNtf : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 1;

        public long diamond;
        public long currency;
        public long integral;

            public CLPFDfdL_ResSyncNtf() {
            } // end of public CLPFDfdL_ResSyncNtf
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(diamond);
            bw.Write(currency);
            bw.Write(integral);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                // A message that ends early stops at the first missing field. That field and the
                // ones after it keep what they held before, which is 0 on a new instance. The full
                // payload is 3 × 8 = 24 bytes.
                try { diamond = br.ReadInt64(); } catch(EndOfStreamException) { return; }
                try { currency = br.ReadInt64(); } catch(EndOfStreamException) { return; }
                try { integral = br.ReadInt64(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ResSyncNtf
    public sealed class CLPFDfdL_ResChangedNtf : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 2;

        public sbyte res_type;
        public long res_value;
        public long res_delta;

            public CLPFDfdL_ResChangedNtf() {
            } // end of public CLPFDfdL_ResChangedNtf
            /// <summary>
            /// The payload is 17 bytes: one signed byte for res_type, then two 8-byte longs.
            /// </summary>
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(res_type);
            bw.Write(res_value);
            bw.Write(res_delta);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { res_type = br.ReadSByte(); } catch(EndOfStreamException) { return; }
                try { res_value = br.ReadInt64(); } catch(EndOfStreamException) { return; }
                try { res_delta = br.ReadInt64(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ResChangedNtf
    /// <summary>
    /// Embedded record with no mid/pid and no header, a fixed 16 bytes (4 + 4 + 8). Its field order
    /// is the wire order inside every message that contains it.
    /// </summary>
    public sealed class CLPFDfdL_ItemInfo : INetProtocol {
        public int item_id;
        public int item_sub_id;
        public long item_count;

            public CLPFDfdL_ItemInfo() {
            } // end of public CLPFDfdL_ItemInfo
            public void toBinary(BinaryWriter bw) {
            bw.Write(item_id);
            bw.Write(item_sub_id);
            bw.Write(item_count);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                // Each field catches its own end of stream, so this method never lets that
                // exception reach the caller. A loop that reads several of these keeps going on a
                // short buffer and fills the rest with new objects whose unread fields stay 0.
                try { item_id = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { item_sub_id = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { item_count = br.ReadInt64(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ItemInfo

    /// <summary>
    /// 获取物品列表
    /// </summary>
    public sealed class CLPFDfdL_ItemGetListReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 3;

            public CLPFDfdL_ItemGetListReq() {
            } // end of public CLPFDfdL_ItemGetListReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ItemGetListReq
    public sealed class CLPFDfdL_ItemGetListAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 4;
        /// <summary>
        /// item_len is sent separately from items and drives both loops. fromBinary sets the two
        /// together, but a sender must keep them in step by hand.
        /// </summary>
        public int item_len;

        public const int items_max_length = 100;
        public CLPFDfdL_ItemInfo[] items;

            public CLPFDfdL_ItemGetListAck() {
            } // end of public CLPFDfdL_ItemGetListAck
            /// <summary>
            /// Size is the 4-byte header, a 4-byte count and 16 bytes per item. The full 100 items
            /// give 4 + 4 + 1600 = 1608 bytes.
            /// </summary>
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(item_len);
            // The count is already in bw when this throws. The writer is left holding a partial
            // message: the 4-byte header plus the 4-byte count.
            if(item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ItemGetListAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));        // max items[Array.safe_check]
            // Only the first item_len entries are sent, so items must hold at least that many
            // non-null elements. Entries past item_len are ignored. With item_len 0, items may be
            // null.
            for(int i=0;i<item_len;i++) {
                this.items[i].toBinary(bw);
            } // end of for...
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { item_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                // A bad count throws out of fromBinary, unlike a missing field, which just
                // returns. The check comes before the allocation, so a corrupt count such as -1 or
                // 0x7FFFFFFF never allocates anything.
                if(item_len < 0 || item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ItemGetListAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                try {
 // ItemInfo.fromBinary handles end of stream itself, so this catch does not fire for a cut-off
 // list. The array still gets item_len entries, and the trailing ones are zeroed. A count of 0
 // gives an empty array, not null.
 this.items = new CLPFDfdL_ItemInfo[item_len];
                for(int i=0;i<items.Length;i++) {
                    this.items[i] = new CLPFDfdL_ItemInfo();
                    this.items[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ItemGetListAck

    /// <summary>
    /// 使用物品
    /// </summary>
    public sealed class CLPFDfdL_ItemUseReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 5;
        public CLPFDfdL_ItemInfo item;
        /// <summary>
        /// 组id
        /// </summary>
        public int group_id;
        /// <summary>
        /// 具体服务id, 若不是礼包类,一般无需设置
        /// </summary>
        public int service_id;

            public CLPFDfdL_ItemUseReq() {
            } // end of public CLPFDfdL_ItemUseReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            // item must be non-null. It is written inline as 16 bytes with no header, ahead of
            // group_id and service_id. service_id is always written and goes out as 0 when left
            // unset.
            this.item.toBinary(bw);
            bw.Write(group_id);
            bw.Write(service_id);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try {
                // item is replaced on every call. Its own fromBinary absorbs end of stream, so a
                // short buffer first shows at group_id, where this catch ends the read.
                item = new CLPFDfdL_ItemInfo();
                item.fromBinary(br);
                group_id = br.ReadInt32();
                service_id = br.ReadInt32();
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ItemUseReq
    public sealed class CLPFDfdL_ItemUseAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 6;
        /// <summary>
        /// errcode is one signed byte on the wire, so codes range from -128 to 127.
        /// </summary>
        public sbyte errcode;

            public CLPFDfdL_ItemUseAck() {
            } // end of public CLPFDfdL_ItemUseAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(errcode);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ItemUseAck
    /// <summary>
    /// Same payload layout and the same 100-entry cap as CLPFDfdL_ItemGetListAck; only pid differs.
    /// </summary>
    public sealed class CLPFDfdL_ItemCountChangeNtf : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 7;
        public int item_len;

        public const int items_max_length = 100;
        public CLPFDfdL_ItemInfo[] items;

            public CLPFDfdL_ItemCountChangeNtf() {
            } // end of public CLPFDfdL_ItemCountChangeNtf
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(item_len);
            if(item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ItemCountChangeNtf.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));        // max items[Array.safe_check]
            for(int i=0;i<item_len;i++) {
                this.items[i].toBinary(bw);
            } // end of for...
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { item_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(item_len < 0 || item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ItemCountChangeNtf.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                try {
 this.items = new CLPFDfdL_ItemInfo[item_len];
                for(int i=0;i<items.Length;i++) {
                    this.items[i] = new CLPFDfdL_ItemInfo();
                    this.items[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ItemCountChangeNtf

    /// <summary>
    /// 购买商品
    /// </summary>
    public sealed class CLPFDfdL_ItemBuyReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 8;
        public CLPFDfdL_ItemInfo item;

            public CLPFDfdL_ItemBuyReq() {
            } // end of public CLPFDfdL_ItemBuyReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            this.item.toBinary(bw);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try {
                // A new item is created before reading. A payload shorter than 16 bytes leaves it
                // partly zeroed instead of null.
                item = new CLPFDfdL_ItemInfo();
                item.fromBinary(br);
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ItemBuyReq
    public sealed class CLPFDfdL_ItemBuyAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 9;
        public sbyte errcode;
        public CLPFDfdL_ItemInfo item;

            public CLPFDfdL_ItemBuyAck() {
            } // end of public CLPFDfdL_ItemBuyAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            // item is written whatever errcode holds, so it must be non-null even when errcode
            // signals failure.
            bw.Write(errcode);
            this.item.toBinary(bw);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                // errcode has its own try, so a message of just the header and errcode parses with
                // item left untouched.
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
                try {
                item = new CLPFDfdL_ItemInfo();
                item.fromBinary(br);
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ItemBuyAck
    /// <summary>
    /// Embedded record with no header, a fixed 8 bytes (two 4-byte ints), written in this order.
    /// </summary>
    public sealed class CLPFDfdL_ShopBuyCountItem : INetProtocol {
        public int shop_id;
        public int buy_count;

            public CLPFDfdL_ShopBuyCountItem() {
            } // end of public CLPFDfdL_ShopBuyCountItem
            public void toBinary(BinaryWriter bw) {
            bw.Write(shop_id);
            bw.Write(buy_count);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { shop_id = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { buy_count = br.ReadInt32(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ShopBuyCountItem

    /// <summary>
    /// 查询商店已经购买个数
    /// </summary>
    public sealed class CLPFDfdL_ShopQueryBuyCountReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 10;

            public CLPFDfdL_ShopQueryBuyCountReq() {
            } // end of public CLPFDfdL_ShopQueryBuyCountReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ShopQueryBuyCountReq
    public sealed class CLPFDfdL_ShopQueryBuyCountAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 11;
        public int total_item_len;

        public const int total_item_array_max_length = 100;
        public CLPFDfdL_ShopBuyCountItem[] total_item_array;
        public int today_item_len;

        public const int today_item_array_max_length = 100;
        public CLPFDfdL_ShopBuyCountItem[] today_item_array;
        public int today_real_goods_len;

        public const int today_real_goods_array_max_length = 100;
        public CLPFDfdL_ShopBuyCountItem[] today_real_goods_array;

            public CLPFDfdL_ShopQueryBuyCountAck() {
            } // end of public CLPFDfdL_ShopQueryBuyCountAck
            /// <summary>
            /// Size is the 4-byte header plus three blocks of (4-byte count + 8 bytes per entry).
            /// With all three lists at 100 entries that is 4 + 3 × 804 = 2416 bytes.
            /// </summary>
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(total_item_len);
            // Each count is written before its own check. A throw on the second or third list
            // leaves the earlier lists already in bw.
            if(total_item_len > total_item_array_max_length) throw new System.Exception(string.Format("CLPFDfdL_ShopQueryBuyCountAck.total_item_array数组长度超过规定限制，期望:{0} 实际:{1}", total_item_array_max_length, total_item_len));        // max total_item_array[Array.safe_check]
            for(int i=0;i<total_item_len;i++) {
                this.total_item_array[i].toBinary(bw);
            } // end of for...
            bw.Write(today_item_len);
            if(today_item_len > today_item_array_max_length) throw new System.Exception(string.Format("CLPFDfdL_ShopQueryBuyCountAck.today_item_array数组长度超过规定限制，期望:{0} 实际:{1}", today_item_array_max_length, today_item_len));        // max today_item_array[Array.safe_check]
            for(int i=0;i<today_item_len;i++) {
                this.today_item_array[i].toBinary(bw);
            } // end of for...
            bw.Write(today_real_goods_len);
            if(today_real_goods_len > today_real_goods_array_max_length) throw new System.Exception(string.Format("CLPFDfdL_ShopQueryBuyCountAck.today_real_goods_array数组长度超过规定限制，期望:{0} 实际:{1}", today_real_goods_array_max_length, today_real_goods_len));        // max today_real_goods_array[Array.safe_check]
            for(int i=0;i<today_real_goods_len;i++) {
                this.today_real_goods_array[i].toBinary(bw);
            } // end of for...
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { total_item_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(total_item_len < 0 || total_item_len > total_item_array_max_length) throw new System.Exception(string.Format("CLPFDfdL_ShopQueryBuyCountAck.total_item_array数组长度超过规定限制，期望:{0} 实际:{1}", total_item_array_max_length, total_item_len));
                try {
 // The three arrays are read strictly in order, each with its own count. If the stream ends in the
 // first array, the next count read throws and returns. today_item_array and
 // today_real_goods_array then stay as they were, which is null on a new instance.
 this.total_item_array = new CLPFDfdL_ShopBuyCountItem[total_item_len];
                for(int i=0;i<total_item_array.Length;i++) {
                    this.total_item_array[i] = new CLPFDfdL_ShopBuyCountItem();
                    this.total_item_array[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
                // This runs only if the first count was valid. A count over 100 has already
                // thrown, so no later list is read.
                try { today_item_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(today_item_len < 0 || today_item_len > today_item_array_max_length) throw new System.Exception(string.Format("CLPFDfdL_ShopQueryBuyCountAck.today_item_array数组长度超过规定限制，期望:{0} 实际:{1}", today_item_array_max_length, today_item_len));
                try {
 this.today_item_array = new CLPFDfdL_ShopBuyCountItem[today_item_len];
                for(int i=0;i<today_item_array.Length;i++) {
                    this.today_item_array[i] = new CLPFDfdL_ShopBuyCountItem();
                    this.today_item_array[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
                try { today_real_goods_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(today_real_goods_len < 0 || today_real_goods_len > today_real_goods_array_max_length) throw new System.Exception(string.Format("CLPFDfdL_ShopQueryBuyCountAck.today_real_goods_array数组长度超过规定限制，期望:{0} 实际:{1}", today_real_goods_array_max_length, today_real_goods_len));
                try {
 this.today_real_goods_array = new CLPFDfdL_ShopBuyCountItem[today_real_goods_len];
                for(int i=0;i<today_real_goods_array.Length;i++) {
                    this.today_real_goods_array[i] = new CLPFDfdL_ShopBuyCountItem();
                    this.today_real_goods_array[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ShopQueryBuyCountAck

    /// <summary>
    /// 商店购买
    /// </summary>
    public sealed class CLPFDfdL_ShopBuyReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 12;
        public int shop_id;

            public CLPFDfdL_ShopBuyReq() {
            } // end of public CLPFDfdL_ShopBuyReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(shop_id);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { shop_id = br.ReadInt32(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ShopBuyReq
    public sealed class CLPFDfdL_ShopBuyAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 13;
        public sbyte errcode;
        public int item_len;

        public const int items_max_length = 100;
        public CLPFDfdL_ItemInfo[] items;

            public CLPFDfdL_ShopBuyAck() {
            } // end of public CLPFDfdL_ShopBuyAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(errcode);
            bw.Write(item_len);
            if(item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ShopBuyAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));        // max items[Array.safe_check]
            for(int i=0;i<item_len;i++) {
                this.items[i].toBinary(bw);
            } // end of for...
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                // errcode comes before the count, so the count sits at payload offset 1. With 100
                // items the payload is 1 + 4 + 1600 = 1605 bytes.
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
                try { item_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(item_len < 0 || item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ShopBuyAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                try {
 this.items = new CLPFDfdL_ItemInfo[item_len];
                for(int i=0;i<items.Length;i++) {
                    this.items[i] = new CLPFDfdL_ItemInfo();
                    this.items[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ShopBuyAck

    /// <summary>
    /// 充值
    /// </summary>
    public sealed class CLPFDfdL_RechargeReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 14;
        /// <summary>
        /// 内容类型,如充值
        /// </summary>
        public int content_type;
        /// <summary>
        /// 内容id
        /// </summary>
        public int content_id;
        /// <summary>
        /// 支付方式
        /// </summary>
        public int pay_mode;

            public CLPFDfdL_RechargeReq() {
            } // end of public CLPFDfdL_RechargeReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(content_type);
            bw.Write(content_id);
            bw.Write(pay_mode);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                // Three 4-byte ints in fixed order give a 12-byte payload. Reordering them changes
                // what the peer reads for each field.
                try { content_type = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { content_id = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { pay_mode = br.ReadInt32(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_RechargeReq
    public sealed class CLPFDfdL_RechargeAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 15;
        public sbyte errcode;
        /// <summary>
        /// JSON格式透传支付字段环境变量
        /// </summary>
        public string pay_envir;

            public CLPFDfdL_RechargeAck() {
            } // end of public CLPFDfdL_RechargeAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(errcode);
            // This 4096 cap is the largest string limit in this file. The read side still accepts
            // any length its ushort prefix allows.
            NetHelper.SafeWriteString(bw, pay_envir, 4096);        // string size 4096 character[0..4095]
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
                // The read side expects a ushort byte count followed by that many UTF-8 bytes, so
                // the prefix allows up to 65535 bytes. BinaryReader.ReadBytes returns fewer bytes
                // instead of throwing when the stream runs out, so a cut-off string decodes from
                // whatever bytes are there.
                try { pay_envir = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));; } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_RechargeAck

    /// <summary>
    /// 充值发货通知
    /// </summary>
    public sealed class CLPFDfdL_RechargeSuccessNtf : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 16;
        public int content_type;
        public int content_id;
        public int item_len;

        public const int items_max_length = 100;
        public CLPFDfdL_ItemInfo[] items;

            public CLPFDfdL_RechargeSuccessNtf() {
            } // end of public CLPFDfdL_RechargeSuccessNtf
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            // content_type and content_id precede the count, so the count starts at payload offset
            // 8.
            bw.Write(content_type);
            bw.Write(content_id);
            bw.Write(item_len);
            if(item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_RechargeSuccessNtf.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));        // max items[Array.safe_check]
            for(int i=0;i<item_len;i++) {
                this.items[i].toBinary(bw);
            } // end of for...
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { content_type = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { content_id = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { item_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(item_len < 0 || item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_RechargeSuccessNtf.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                try {
 // content_type and content_id are read before the count. A buffer cut after them leaves items as
 // it was.
 this.items = new CLPFDfdL_ItemInfo[item_len];
                for(int i=0;i<items.Length;i++) {
                    this.items[i] = new CLPFDfdL_ItemInfo();
                    this.items[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_RechargeSuccessNtf
    /// <summary>
    /// This embedded row writes no header and varies in size. As read back it takes 4 + (2 +
    /// nickname bytes) + 5 × 4 + 8 bytes, so a row with a 6-byte nickname is 40 bytes. Rows cannot
    /// be skipped without parsing the nickname prefix.
    /// </summary>
    public sealed class CLPFDfdL_RankPlayerInfo : INetProtocol {
        public int user_id;
        public string nickname;
        public int gender;
        public int head;
        public int head_frame;
        public int level;
        public int vip_level;
        public long rank_value;

            public CLPFDfdL_RankPlayerInfo() {
            } // end of public CLPFDfdL_RankPlayerInfo
            public void toBinary(BinaryWriter bw) {
            bw.Write(user_id);
            NetHelper.SafeWriteString(bw, nickname, 32);        // string size 32 character[0..31]
            bw.Write(gender);
            bw.Write(head);
            bw.Write(head_frame);
            bw.Write(level);
            bw.Write(vip_level);
            bw.Write(rank_value);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { user_id = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                // The ushort prefix counts bytes, not characters, so a name in a multibyte UTF-8
                // script uses several bytes per character. If the buffer ends inside the name, a
                // shortened nickname is kept, the next ReadInt32 throws, and the row ends there.
                try { nickname = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));; } catch(EndOfStreamException) { return; }
                try { gender = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { head = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { head_frame = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { level = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { vip_level = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { rank_value = br.ReadInt64(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_RankPlayerInfo

    /// <summary>
    /// 获取排行榜
    /// </summary>
    public sealed class CLPFDfdL_GetRankListReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 17;
        public int rank_type;

            public CLPFDfdL_GetRankListReq() {
            } // end of public CLPFDfdL_GetRankListReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(rank_type);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { rank_type = br.ReadInt32(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_GetRankListReq
    public sealed class CLPFDfdL_GetRankListAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 18;
        public sbyte errcode;
        public int rank_len;

        public const int rank_rows_max_length = 100;
        /// <summary>
        /// 排行榜
        /// </summary>
        public CLPFDfdL_RankPlayerInfo[] rank_rows;
        /// <summary>
        /// 昨日我的排名
        /// </summary>
        public int my_lastday_rank;
        /// <summary>
        /// This is a single signed byte and the last field of the message, read only if
        /// my_lastday_rank was present.
        /// </summary>
        public sbyte fetched_lastday_reward;

            public CLPFDfdL_GetRankListAck() {
            } // end of public CLPFDfdL_GetRankListAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(errcode);
            bw.Write(rank_len);
            if(rank_len > rank_rows_max_length) throw new System.Exception(string.Format("CLPFDfdL_GetRankListAck.rank_rows数组长度超过规定限制，期望:{0} 实际:{1}", rank_rows_max_length, rank_len));        // max rank_rows[Array.safe_check]
            for(int i=0;i<rank_len;i++) {
                this.rank_rows[i].toBinary(bw);
            } // end of for...
            // These two fields follow the variable-length rows. Their offset is only known after
            // every row has been parsed.
            bw.Write(my_lastday_rank);
            bw.Write(fetched_lastday_reward);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
                try { rank_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(rank_len < 0 || rank_len > rank_rows_max_length) throw new System.Exception(string.Format("CLPFDfdL_GetRankListAck.rank_rows数组长度超过规定限制，期望:{0} 实际:{1}", rank_rows_max_length, rank_len));
                try {
 this.rank_rows = new CLPFDfdL_RankPlayerInfo[rank_len];
                for(int i=0;i<rank_rows.Length;i++) {
                    this.rank_rows[i] = new CLPFDfdL_RankPlayerInfo();
                    this.rank_rows[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
                // This is reached only after the row loop. If the buffer ended inside the rows,
                // this read throws and both trailing fields keep their previous values.
                try { my_lastday_rank = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { fetched_lastday_reward = br.ReadSByte(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_GetRankListAck

    /// <summary>
    /// 角色经验变化通知
    /// </summary>
    public sealed class CLPFDfdL_LevelExpChangedNtf : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 19;
        public long level_exp;

            public CLPFDfdL_LevelExpChangedNtf() {
            } // end of public CLPFDfdL_LevelExpChangedNtf
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(level_exp);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { level_exp = br.ReadInt64(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_LevelExpChangedNtf

    /// <summary>
    /// 角色升级通知
    /// </summary>
    public sealed class CLPFDfdL_LevelUpNtf : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 20;
        public int level;
        public int reward_len;

        /// <summary>
        /// This list is capped at 10, not the 100 used by most lists here. An 11-entry reward list
        /// makes fromBinary throw.
        /// </summary>
        public const int reward_array_max_length = 10;
        public CLPFDfdL_ItemInfo[] reward_array;

            public CLPFDfdL_LevelUpNtf() {
            } // end of public CLPFDfdL_LevelUpNtf
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(level);
            bw.Write(reward_len);
            if(reward_len > reward_array_max_length) throw new System.Exception(string.Format("CLPFDfdL_LevelUpNtf.reward_array数组长度超过规定限制，期望:{0} 实际:{1}", reward_array_max_length, reward_len));        // max reward_array[Array.safe_check]
            for(int i=0;i<reward_len;i++) {
                this.reward_array[i].toBinary(bw);
            } // end of for...
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { level = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { reward_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(reward_len < 0 || reward_len > reward_array_max_length) throw new System.Exception(string.Format("CLPFDfdL_LevelUpNtf.reward_array数组长度超过规定限制，期望:{0} 实际:{1}", reward_array_max_length, reward_len));
                try {
 this.reward_array = new CLPFDfdL_ItemInfo[reward_len];
                for(int i=0;i<reward_array.Length;i++) {
                    this.reward_array[i] = new CLPFDfdL_ItemInfo();
                    this.reward_array[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_LevelUpNtf

    /// <summary>
    /// VIP经验变化通知
    /// </summary>
    public sealed class CLPFDfdL_VipExpChangedNtf : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 21;
        /// <summary>
        /// vip_level comes first as 4 bytes, then the 8-byte exp, a payload of 12 bytes.
        /// </summary>
        public int vip_level;
        public long vip_level_exp;

            public CLPFDfdL_VipExpChangedNtf() {
            } // end of public CLPFDfdL_VipExpChangedNtf
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(vip_level);
            bw.Write(vip_level_exp);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { vip_level = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { vip_level_exp = br.ReadInt64(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_VipExpChangedNtf

    /// <summary>
    /// 修改昵称
    /// </summary>
    public sealed class CLPFDfdL_ModifyNicknameReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 22;
        /// <summary>
        /// 新昵称
        /// </summary>
        public string new_nickname;

            public CLPFDfdL_ModifyNicknameReq() {
            } // end of public CLPFDfdL_ModifyNicknameReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            // The 32 cap here matches the nickname in CLPFDfdL_RankPlayerInfo, so a name that
            // passes here also fits a rank row.
            NetHelper.SafeWriteString(bw, new_nickname, 32);        // string size 32 character[0..31]
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                // Reads the ushort-prefixed UTF-8 form. A missing prefix leaves new_nickname
                // unchanged, and a short body yields a shortened string.
                try { new_nickname = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));; } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ModifyNicknameReq
    public sealed class CLPFDfdL_ModifyNicknameAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 23;
        public sbyte errcode;

            public CLPFDfdL_ModifyNicknameAck() {
            } // end of public CLPFDfdL_ModifyNicknameAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(errcode);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ModifyNicknameAck

    /// <summary>
    /// 修改头像
    /// </summary>
    public sealed class CLPFDfdL_ModifyHeadReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 24;
        /// <summary>
        /// 新头像
        /// </summary>
        public int new_head;

            public CLPFDfdL_ModifyHeadReq() {
            } // end of public CLPFDfdL_ModifyHeadReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(new_head);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { new_head = br.ReadInt32(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ModifyHeadReq
    public sealed class CLPFDfdL_ModifyHeadAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 25;
        public sbyte errcode;

            public CLPFDfdL_ModifyHeadAck() {
            } // end of public CLPFDfdL_ModifyHeadAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(errcode);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ModifyHeadAck
    public sealed class CLPFDfdL_QuerySignReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 26;

            public CLPFDfdL_QuerySignReq() {
            } // end of public CLPFDfdL_QuerySignReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_QuerySignReq
    public sealed class CLPFDfdL_QuerySignAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 27;
        public int signed_count;
        /// <summary>
        /// today_signed is an unsigned byte from 0 to 255, unlike the sbyte errcode fields. Its
        /// position between two ints puts total_days at payload offset 5.
        /// </summary>
        public byte today_signed;
        public int total_days;

            public CLPFDfdL_QuerySignAck() {
            } // end of public CLPFDfdL_QuerySignAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(signed_count);
            bw.Write(today_signed);
            bw.Write(total_days);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { signed_count = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { today_signed = br.ReadByte(); } catch(EndOfStreamException) { return; }
                try { total_days = br.ReadInt32(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_QuerySignAck
    public sealed class CLPFDfdL_ActSignReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 28;

            public CLPFDfdL_ActSignReq() {
            } // end of public CLPFDfdL_ActSignReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ActSignReq
    public sealed class CLPFDfdL_ActSignAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 29;
        public sbyte errcode;
        public int item_len;

        /// <summary>
        /// This cap is 10. A count of 11 or more throws on both sides.
        /// </summary>
        public const int items_max_length = 10;
        public CLPFDfdL_ItemInfo[] items;

            public CLPFDfdL_ActSignAck() {
            } // end of public CLPFDfdL_ActSignAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(errcode);
            bw.Write(item_len);
            if(item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ActSignAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));        // max items[Array.safe_check]
            for(int i=0;i<item_len;i++) {
                this.items[i].toBinary(bw);
            } // end of for...
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
                try { item_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(item_len < 0 || item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ActSignAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                try {
 this.items = new CLPFDfdL_ItemInfo[item_len];
                for(int i=0;i<items.Length;i++) {
                    this.items[i] = new CLPFDfdL_ItemInfo();
                    this.items[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ActSignAck

    /// <summary>
    /// VIP大转盘查询
    /// </summary>
    public sealed class CLPFDfdL_QueryVipWheelReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 30;

            public CLPFDfdL_QueryVipWheelReq() {
            } // end of public CLPFDfdL_QueryVipWheelReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_QueryVipWheelReq
    public sealed class CLPFDfdL_QueryVipWheelAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 31;
        public int used_count;
        public int total_count;

            public CLPFDfdL_QueryVipWheelAck() {
            } // end of public CLPFDfdL_QueryVipWheelAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(used_count);
            bw.Write(total_count);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { used_count = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { total_count = br.ReadInt32(); } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_QueryVipWheelAck

    /// <summary>
    /// VIP大转盘立即抽奖
    /// </summary>
    public sealed class CLPFDfdL_ActVipWheelReq : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 32;

            public CLPFDfdL_ActVipWheelReq() {
            } // end of public CLPFDfdL_ActVipWheelReq
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ActVipWheelReq
    public sealed class CLPFDfdL_ActVipWheelAck : INetProtocol {
        public const ushort mid = 2;
        public const ushort pid = 33;
        public sbyte errcode;
        public int reward_id;
        public int item_len;

        /// <summary>
        /// This cap is 10, the same as CLPFDfdL_ActSignAck, and lower than the 100 used by the shop
        /// and item lists.
        /// </summary>
        public const int items_max_length = 10;
        public CLPFDfdL_ItemInfo[] items;

            public CLPFDfdL_ActVipWheelAck() {
            } // end of public CLPFDfdL_ActVipWheelAck
            public void toBinary(BinaryWriter bw) {
            bw.Write(mid);
            bw.Write(pid);
            bw.Write(errcode);
            // reward_id sits between errcode and the count, so the count starts at payload offset
            // 5.
            bw.Write(reward_id);
            bw.Write(item_len);
            if(item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ActVipWheelAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));        // max items[Array.safe_check]
            for(int i=0;i<item_len;i++) {
                this.items[i].toBinary(bw);
            } // end of for...
            } // end of toBinary
            public void fromBinary(BinaryReader br) {
                try { errcode = br.ReadSByte(); } catch(EndOfStreamException) { return; }
                try { reward_id = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                try { item_len = br.ReadInt32(); } catch(EndOfStreamException) { return; }
                if(item_len < 0 || item_len > items_max_length) throw new System.Exception(string.Format("CLPFDfdL_ActVipWheelAck.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
                try {
 this.items = new CLPFDfdL_ItemInfo[item_len];
                for(int i=0;i<items.Length;i++) {
                    this.items[i] = new CLPFDfdL_ItemInfo();
                    this.items[i].fromBinary(br);
                } // end of for...
                } catch(EndOfStreamException) { return; }
            } // end of fromBinary

    } // end of public sealed class CLPFDfdL_ActVipWheelAck

    /* end of CLPFDfdL_ItemProtocol.proto */
} // end of namespace DRAROZA
