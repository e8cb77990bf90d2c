/*
 * Defines the binary wire messages for a bank, agent, mail-gift and reward service. Each class has
 * a toBinary that writes it to a BinaryWriter and a fromBinary that fills it from a BinaryReader.
 * Top-level messages carry mid 2 and their own pid, which toBinary writes as two ushorts before
 * the body, while fromBinary reads only the body and so expects the reader to sit just past that
 * header. Classes without mid and pid are embedded records with no header, nested as single fields
 * or arrays inside the messages. Arrays travel as a count followed by that many records, bounded
 * by a per-class maximum on both write and read, and strings are read back as a ushort byte count
 * followed by UTF-8 bytes.
 */
using System.IO;
using System;
using System.Text;
using UnityEngine;

namespace DRAROZA
{
// 类别(大类)：2
// 协议id：9169
public sealed class CLPFDfdL_BankPasswordVerifyAck : INetProtocol
{
    /// <summary>
    /// Module id shared by every top-level message in this file; toBinary writes it first, then
    /// pid, both as ushort.
    /// </summary>
    public const ushort mid = 2;
    /// <summary>
    /// Sub-id that separates this reply from the other messages in module 2; it is written right
    /// after mid.
    /// </summary>
    public const ushort pid = 169;
    public sbyte errcode;					// 错误原因
    public CLPFDfdL_BankPasswordVerifyAck()
    {}
    #region operator
    /// <summary>
    /// Writes 5 bytes in total: ushort 2, ushort 169 and the sbyte. BinaryWriter uses little-endian
    /// order, so errcode -1 gives the bytes 02 00 A9 00 FF.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
    }
    /// <summary>
    /// Reads only the errcode byte. The 4-byte header that toBinary writes is not read here, so the
    /// reader must already be past it.
    /// </summary>
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
        }
        catch (System.IO.EndOfStreamException)
        {
            // A stream that ends before the byte is swallowed here, so errcode keeps its previous
            // value, 0 on a fresh instance, and the caller cannot tell a truncated reply from code
            // 0.
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9170
public sealed class CLPFDfdL_BankPasswordModifyReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 170;
    public string origin_password;
    /// <summary>
    /// Paired with origin_password on the wire and written second, so fromBinary must read it
    /// second.
    /// </summary>
    public string new_password;
    public CLPFDfdL_BankPasswordModifyReq()
    {}
    #region operator
    /// <summary>
    /// Both passwords go through NetHelper.SafeWriteString with a limit of 64, origin first.
    /// fromBinary reads each back as a ushort byte count followed by that many UTF-8 bytes.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        NetHelper.SafeWriteString(bw, this.origin_password, 64);
        NetHelper.SafeWriteString(bw, this.new_password, 64);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // ReadUInt16 runs first to give the byte count, then ReadBytes takes that many.
            // ReadBytes returns a shorter array instead of throwing at end of stream, so a cut-off
            // string decodes from its partial bytes and the next ReadUInt16 throws instead.
            this.origin_password = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.new_password = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
        }
        catch (System.IO.EndOfStreamException)
        {
            // When the stream runs short, the fields not yet reached keep their old values; on a
            // fresh instance, new_password stays null.
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9171
public sealed class CLPFDfdL_BankPasswordModifyAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 171;
    public sbyte errcode;					// 错误原因
    public CLPFDfdL_BankPasswordModifyAck()
    {}
    #region operator
    /// <summary>
    /// Same 5-byte layout as the verify reply; only pid 171 differs.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // As in the other result replies, only the sbyte follows the header, and a missing
            // byte leaves errcode unchanged.
            this.errcode = br.ReadSByte();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9172
public sealed class CLPFDfdL_BankPasswordResetReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 172;
    public string phone;
    public string sms_app_key;
    public string sms_zone;
    public string sms_code;
    public string new_password;
    public int sms_channel;					// 发送频道(类型:mobssms_chanel_e)
    public CLPFDfdL_BankPasswordResetReq()
    {}
    #region operator
    /// <summary>
    /// This order fixes the wire layout that fromBinary reads back: five strings with limits 16,
    /// 64, 10, 10 and 64, then sms_channel. Reordering a line on one side without the other shifts
    /// every later field.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // phone has the smallest limit here, 16. Each limit is passed to SafeWriteString per field
        // and is not checked again on the read side.
        NetHelper.SafeWriteString(bw, this.phone, 16);
        NetHelper.SafeWriteString(bw, this.sms_app_key, 64);
        NetHelper.SafeWriteString(bw, this.sms_zone, 10);
        NetHelper.SafeWriteString(bw, this.sms_code, 10);
        NetHelper.SafeWriteString(bw, this.new_password, 64);
        // sms_channel is written as a full 4-byte int32 whatever channel value it holds.
        bw.Write(sms_channel);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // The five strings are read in the same order they were written; each consumes its own
            // ushort length before its bytes.
            this.phone = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.sms_app_key = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.sms_zone = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.sms_code = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.new_password = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            // Read last, so if the stream ends just after new_password, sms_channel stays 0 on a
            // fresh instance and no error is raised.
            this.sms_channel = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9173
public sealed class CLPFDfdL_BankPasswordResetAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 173;
    public sbyte errcode;					// 错误原因
    public CLPFDfdL_BankPasswordResetAck()
    {}
    #region operator
    /// <summary>
    /// The password reset reply shares the 5-byte header-plus-errcode layout of the other result
    /// replies, with pid 173.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9174
public sealed class CLPFDfdL_BankItemQueryReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 174;
    public CLPFDfdL_BankItemQueryReq()
    {}
    #region operator
    /// <summary>
    /// This request has no body, so the whole message is the 4-byte header 02 00 AE 00.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
    }
    /// <summary>
    /// Left empty because toBinary writes no body, so calling this consumes nothing from the
    /// reader.
    /// </summary>
    public void fromBinary(BinaryReader br)
    {
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9175
public sealed class CLPFDfdL_BankItemQueryAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 175;
    public sbyte errcode;					// 错误原因
    /// <summary>
    /// Number of entries toBinary sends from items. It is written separately from the array, so it
    /// must not exceed items.Length, and every one of those entries must be non-null.
    /// </summary>
    public int item_len;					// 道具数量
    public CLPFDfdL_ItemInfo[] items;					// 道具属性
    /// <summary>
    /// Upper bound on item_len, checked on both write and read: 100 passes, 101 throws.
    /// </summary>
    public const int items_max_length = 100;
    public CLPFDfdL_BankItemQueryAck()
    {}
    #region operator
    /// <summary>
    /// Layout: header, sbyte errcode, int32 item_len, then item_len ItemInfo records, each written
    /// by its own toBinary. An empty list is 9 bytes.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        // The count is written before the bound check below, so when that check throws, the writer
        // already holds the header, errcode and count.
        bw.Write(item_len);
        if (item_len > items_max_length)
        {
            throw new System.Exception("CLPFDfdL_BankItemQueryAck.items数组长度超过规定限制，期望:" + items_max_length +  " 实际:" + item_len);
        }
        // Only the first item_len entries are written, so items may be longer than the count
        // without effect.
        for (int i = 0; i < item_len; ++i)
        {
            items[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            item_len = br.ReadInt32();
            // A negative or oversized count throws a plain System.Exception. That is not an
            // EndOfStreamException, so the handler below does not catch it and it reaches the
            // caller. A count of 0 yields an empty array.
            if (item_len < 0 || item_len > items_max_length)
            {
                throw new System.Exception("CLPFDfdL_BankItemQueryAck.items数组长度超过规定限制，期望:" + items_max_length +  " 实际:" + item_len);
            }
            // The array is sized exactly from the count, so items.Length always equals item_len
            // once this line runs.
            items = new CLPFDfdL_ItemInfo[item_len];
            for (int i = 0; i < items.Length; ++i)
            {
                // Each slot gets its own new ItemInfo before its fromBinary call, so no two
                // entries share an instance.
                items[i] = new CLPFDfdL_ItemInfo();
                items[i].fromBinary(br);
            }
        }
        catch (System.IO.EndOfStreamException)
        {
            // If the stream ends mid-list, items already has item_len slots, so its length does
            // not show how many records were actually read.
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9176
public sealed class CLPFDfdL_BankItemStoreReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 176;
    /// <summary>
    /// Must be set before toBinary, which calls item.toBinary directly.
    /// </summary>
    public CLPFDfdL_ItemInfo item;
    public CLPFDfdL_BankItemStoreReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // The item follows the header with no count or length prefix, so the reader relies on
        // ItemInfo's own layout to know where it ends.
        this.item.toBinary(bw);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // A new ItemInfo is created before reading, so item is non-null after fromBinary even
            // if the stream ends at once.
            this.item = new CLPFDfdL_ItemInfo();
            this.item.fromBinary(br);
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9177
public sealed class CLPFDfdL_BankItemStoreAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 177;
    public sbyte errcode;					// 错误原因
    public CLPFDfdL_BankItemStoreAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // The store reply carries only errcode after pid 177, matching the other one-byte result
        // replies.
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9178
public sealed class CLPFDfdL_BankItemFetchReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 178;
    public CLPFDfdL_ItemInfo item;
    public CLPFDfdL_BankItemFetchReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // Same layout as the store request, header then one ItemInfo, so only pid 178 against 176
        // tells the two apart on the wire.
        this.item.toBinary(bw);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // As in the store request, item is replaced by a fresh instance before reading, so any
            // earlier item object is not reused.
            this.item = new CLPFDfdL_ItemInfo();
            this.item.fromBinary(br);
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9179
public sealed class CLPFDfdL_BankItemFetchAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 179;
    public sbyte errcode;					// 错误原因
    public CLPFDfdL_BankItemFetchAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // The fetch reply is 5 bytes, with errcode after pid 179.
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9180
public sealed class CLPFDfdL_BankItemSendReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 180;
    /// <summary>
    /// Id of the receiving user. It is written before the item, so the receiver reads these 4 bytes
    /// first.
    /// </summary>
    public int user_id;
    public CLPFDfdL_ItemInfo item;
    public CLPFDfdL_BankItemSendReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // The order user_id then item must match fromBinary, which reads the int32 before building
        // the item.
        bw.Write(user_id);
        this.item.toBinary(bw);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.user_id = br.ReadInt32();
            this.item = new CLPFDfdL_ItemInfo();
            // If the stream ends inside the item, user_id is already set while the item may be
            // only partly filled.
            this.item.fromBinary(br);
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9181
public sealed class CLPFDfdL_BankItemSendAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 181;
    public sbyte errcode;					// 错误原因
    public CLPFDfdL_BankItemSendAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // The send reply carries errcode after pid 181, in the same 5-byte layout as the other
        // replies.
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：0
public sealed class CLPFDfdL_BankItemLogInfo : INetProtocol
{
    /// <summary>
    /// This embedded record has no mid or pid, and its toBinary writes only fields. It travels
    /// inside the log query replies as array entries, and its layout is log_type first, then the
    /// item.
    /// </summary>
    public sbyte log_type;					// 记录类型(类型:item_log_type_e)
    public CLPFDfdL_ItemInfo item;					// 道具
    public int refer_user_id;					// 相关玩家ID
    public string refer_nickname;					// 相关玩家昵称
    public uint timestamp;					// 日志生成时间戳
    public int unique_id;					// 记录唯一ID
    public CLPFDfdL_BankItemLogInfo()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        // No header here: the record starts directly with the one-byte log_type, so it can only be
        // read as part of an enclosing message.
        bw.Write(log_type);
        this.item.toBinary(bw);
        bw.Write(refer_user_id);
        // The nickname limit of 32 matches the nickname fields of the mail-gift log and
        // contribution records.
        NetHelper.SafeWriteString(bw, this.refer_nickname, 32);
        bw.Write(timestamp);
        bw.Write(unique_id);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.log_type = br.ReadSByte();
            this.item = new CLPFDfdL_ItemInfo();
            this.item.fromBinary(br);
            this.refer_user_id = br.ReadInt32();
            // The nickname sits between two fixed-size fields, so its ushort length prefix decides
            // where timestamp begins.
            this.refer_nickname = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.timestamp = br.ReadUInt32();
            // The read order mirrors toBinary exactly; adding a field means changing both methods
            // at the same position.
            this.unique_id = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9182
public sealed class CLPFDfdL_BankItemLogQueryReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 182;
    public CLPFDfdL_BankItemLogQueryReq()
    {}
    #region operator
    /// <summary>
    /// Header-only request: 4 bytes with pid 182 and no body.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
    }
    /// <summary>
    /// Empty because there is no body to consume.
    /// </summary>
    public void fromBinary(BinaryReader br)
    {
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9183
public sealed class CLPFDfdL_BankItemLogQueryAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 183;
    public sbyte errcode;					// 错误原因
    public int log_length;					// 记录数组长度
    public CLPFDfdL_BankItemLogInfo[] log_array;					// 记录
    /// <summary>
    /// This summary reply allows at most 15 records, while the detail reply below allows 100 of the
    /// same record type, so the bound depends on the message rather than the record.
    /// </summary>
    public const int log_array_max_length = 15;
    public CLPFDfdL_BankItemLogQueryAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        bw.Write(log_length);
        // The count is already written when this throws, as in the other array replies.
        if (log_length > log_array_max_length)
        {
            throw new System.Exception("CLPFDfdL_BankItemLogQueryAck.log_array数组长度超过规定限制，期望:" + log_array_max_length +  " 实际:" + log_length);
        }
        for (int i = 0; i < log_length; ++i)
        {
            log_array[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            log_length = br.ReadInt32();
            // Both bounds are checked before allocating, so a count such as -1 or 16 throws before
            // any record is read.
            if (log_length < 0 || log_length > log_array_max_length)
            {
                throw new System.Exception("CLPFDfdL_BankItemLogQueryAck.log_array数组长度超过规定限制，期望:" + log_array_max_length +  " 实际:" + log_length);
            }
            // After this line log_array.Length equals log_length even if reading stops part way.
            log_array = new CLPFDfdL_BankItemLogInfo[log_length];
            for (int i = 0; i < log_array.Length; ++i)
            {
                // Each record is created fresh and filled in place, in stream order.
                log_array[i] = new CLPFDfdL_BankItemLogInfo();
                log_array[i].fromBinary(br);
            }
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9184
public sealed class CLPFDfdL_BankItemLogDetailQueryReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 184;
    public sbyte log_type;					// 记录类型(类型:item_log_type_e)
    public sbyte query_type;					// 查询类型(类型:log_query_type_e)
    public int refer_unique_id;					// 相关记录ID(查询具体步骤时使用)
    public sbyte order_type;					// 查询排序方式(类型:log_order_type_e)
    /// <summary>
    /// A reply carrying more than 100 records is rejected by the detail reply's fromBinary,
    /// whatever count is requested here.
    /// </summary>
    public int count;					// 查询记录数量
    public CLPFDfdL_BankItemLogDetailQueryReq()
    {}
    #region operator
    /// <summary>
    /// Fixed 15-byte message: 4 header bytes, then sbyte, sbyte, int32, sbyte and int32 in field
    /// order.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(log_type);
        bw.Write(query_type);
        bw.Write(refer_unique_id);
        bw.Write(order_type);
        bw.Write(count);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // The three sbytes and two int32 values are read in the same interleaved order as they
            // were written; a field's size depends on its declared type, not on its meaning.
            this.log_type = br.ReadSByte();
            this.query_type = br.ReadSByte();
            this.refer_unique_id = br.ReadInt32();
            this.order_type = br.ReadSByte();
            this.count = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            // When the stream is short, the remaining fields keep their prior values, for example
            // count stays 0 on a fresh instance.
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9185
public sealed class CLPFDfdL_BankItemLogDetailQueryAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 185;
    public sbyte errcode;					// 错误原因
    public int log_length;					// 记录数组长度
    public CLPFDfdL_BankItemLogInfo[] log_array;					// 记录
    /// <summary>
    /// Allows 100 records here against 15 in the summary reply, so changing this value only affects
    /// the detail query.
    /// </summary>
    public const int log_array_max_length = 100;
    public CLPFDfdL_BankItemLogDetailQueryAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        bw.Write(log_length);
        // Only an oversized count is caught on write. The loop then writes log_length entries from
        // log_array, which must hold at least that many non-null records.
        if (log_length > log_array_max_length)
        {
            throw new System.Exception("CLPFDfdL_BankItemLogDetailQueryAck.log_array数组长度超过规定限制，期望:" + log_array_max_length +  " 实际:" + log_length);
        }
        for (int i = 0; i < log_length; ++i)
        {
            log_array[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            log_length = br.ReadInt32();
            // A count outside 0..100 throws a plain exception that escapes the
            // EndOfStreamException handler.
            if (log_length < 0 || log_length > log_array_max_length)
            {
                throw new System.Exception("CLPFDfdL_BankItemLogDetailQueryAck.log_array数组长度超过规定限制，期望:" + log_array_max_length +  " 实际:" + log_length);
            }
            // The array is allocated from the validated count before any record is read.
            log_array = new CLPFDfdL_BankItemLogInfo[log_length];
            for (int i = 0; i < log_array.Length; ++i)
            {
                log_array[i] = new CLPFDfdL_BankItemLogInfo();
                // Each record reads its own log_type, item, referenced user, nickname, timestamp
                // and unique_id in sequence.
                log_array[i].fromBinary(br);
            }
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：0
public sealed class CLPFDfdL_AgentSubAccountAmountInfo : INetProtocol
{
    /// <summary>
    /// Embedded 8-byte record, level then amount, used as the entries of the sub-account amount
    /// reply and written with no header.
    /// </summary>
    public int level;					// 玩家代理等级[1-3]
    public int amount;					// 相关等级玩家的金币数目
    public CLPFDfdL_AgentSubAccountAmountInfo()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write(level);
        bw.Write(amount);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // Reads the two int32 values in write order; a short stream leaves amount at its
            // previous value.
            this.level = br.ReadInt32();
            this.amount = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：0
public sealed class CLPFDfdL_AgentContributionInfo : INetProtocol
{
    public int user_id;					// 平台玩家ID
    public uint register_time;					// 注册时间
    public string nickname;					// 平台用户昵称
    public int total_recharge;					// 平台里卡总提现额
    public int total_contribution;					// 平台里卡提现贡献额
    public int today_recharge;					// 本日平台里卡提现额
    public int today_contribution;					// 本日平台里卡提现贡献额【贡献额基数从本月一号开始】
    public int agent_level;					// 玩家代理等级[1-3]
    public CLPFDfdL_AgentContributionInfo()
    {}
    #region operator
    /// <summary>
    /// Record layout: int32 user_id, uint32 register_time, a nickname with limit 32, then five
    /// int32 values. Without the string that is 28 fixed bytes per record.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write(user_id);
        bw.Write(register_time);
        // The nickname follows the two fixed fields, so its length prefix sets the offset of the
        // five counters after it.
        NetHelper.SafeWriteString(bw, this.nickname, 32);
        bw.Write(total_recharge);
        bw.Write(total_contribution);
        bw.Write(today_recharge);
        bw.Write(today_contribution);
        bw.Write(agent_level);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.user_id = br.ReadInt32();
            this.register_time = br.ReadUInt32();
            // The read order is the same as toBinary's: two fixed fields, the string, then the
            // five int32 values.
            this.nickname = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.total_recharge = br.ReadInt32();
            this.total_contribution = br.ReadInt32();
            this.today_recharge = br.ReadInt32();
            this.today_contribution = br.ReadInt32();
            this.agent_level = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：0
public sealed class CLPFDfdL_AgentRechargeInfo : INetProtocol
{
    /// <summary>
    /// Embedded 8-byte record, uint32 timestamp then int32 order_amount, sent as entries of the
    /// contribution-user reply.
    /// </summary>
    public uint timestamp;					// 时间戳
    public int order_amount;					// 某一时间点的捐赠量(后台将数据整理成按小时分布的形式，
                                     //      不存在的时间点会被补充为order_amount为0)
    public CLPFDfdL_AgentRechargeInfo()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write(timestamp);
        bw.Write(order_amount);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // timestamp is read as unsigned and order_amount as signed, matching the types
            // toBinary writes.
            this.timestamp = br.ReadUInt32();
            this.order_amount = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9186
public sealed class CLPFDfdL_AgentQueryInfoReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 186;
    public CLPFDfdL_AgentQueryInfoReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        // Header-only request with pid 186.
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
    }
    public void fromBinary(BinaryReader br)
    {
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9187
public sealed class CLPFDfdL_AgentQueryInfoAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 187;
    public sbyte errcode;					// 错误原因
    public string url_params;					// 相关参数列表用，csv分割
    public int current_assets;					// 当前资产，在已经整理到玩家支配的资产
    public int today_assets;					// 本日资产
    public int history_assets;					// 历史资产
    public CLPFDfdL_AgentQueryInfoAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        // url_params has the largest limit in this file, 255, and sits between errcode and the
        // three asset counters.
        NetHelper.SafeWriteString(bw, this.url_params, 255);
        bw.Write(current_assets);
        bw.Write(today_assets);
        bw.Write(history_assets);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            // The string's ushort prefix sets where the three int32 asset fields start.
            this.url_params = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.current_assets = br.ReadInt32();
            this.today_assets = br.ReadInt32();
            this.history_assets = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            // A stream that ends early leaves the asset fields not yet read at their previous
            // values.
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9188
// 说明：大厅服务器将请求转发给平台后台
//      平台后台将请求转发给黄金底池服务器查询结算数据
//      黄金底池服务器查询后并不直接将数据返回给
//      平台后台，而是通过大厅服务器将数据返回给
//      玩家
public sealed class CLPFDfdL_AgentQuerySubAccountAmountReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 188;
    public CLPFDfdL_AgentQuerySubAccountAmountReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        // Another header-only request: 4 bytes with pid 188.
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
    }
    public void fromBinary(BinaryReader br)
    {
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9189
public sealed class CLPFDfdL_AgentQuerySubAccountAmountAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 189;
    public sbyte errcode;					// 错误原因
    /// <summary>
    /// This total is written before the count, so it comes at a fixed offset of 5 bytes after the
    /// header.
    /// </summary>
    public int total_amount;					// 总资产数（已知用户的资产）
    public int data_length;					// 数组长度
    public CLPFDfdL_AgentSubAccountAmountInfo[] data_array;					// 相关等级子账户的金币总数信息
    /// <summary>
    /// At most 3 entries. With 2 entries the message is 4 + 1 + 4 + 4 + 2×8 = 29 bytes.
    /// </summary>
    public const int data_array_max_length = 3;
    public CLPFDfdL_AgentQuerySubAccountAmountAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        bw.Write(total_amount);
        // The count follows total_amount, and the bound check runs after it is written.
        bw.Write(data_length);
        if (data_length > data_array_max_length)
        {
            throw new System.Exception("CLPFDfdL_AgentQuerySubAccountAmountAck.data_array数组长度超过规定限制，期望:" + data_array_max_length +  " 实际:" + data_length);
        }
        for (int i = 0; i < data_length; ++i)
        {
            data_array[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            this.total_amount = br.ReadInt32();
            // The count is read after total_amount; values outside 0..3 throw before allocation.
            data_length = br.ReadInt32();
            if (data_length < 0 || data_length > data_array_max_length)
            {
                throw new System.Exception("CLPFDfdL_AgentQuerySubAccountAmountAck.data_array数组长度超过规定限制，期望:" + data_array_max_length +  " 实际:" + data_length);
            }
            data_array = new CLPFDfdL_AgentSubAccountAmountInfo[data_length];
            for (int i = 0; i < data_array.Length; ++i)
            {
                // Each entry is a fresh 8-byte record read in stream order.
                data_array[i] = new CLPFDfdL_AgentSubAccountAmountInfo();
                data_array[i].fromBinary(br);
            }
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9190
// 说明：大厅服务器将请求转发给平台后台
//      平台后台将请求转发给黄金底池服务器查询结算数据
//      黄金底池服务器查询后并不直接将数据返回给
//      平台后台，而是通过大厅服务器将数据返回给
//      玩家
public sealed class CLPFDfdL_AgentQueryContributionListReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 190;
    public int page_index;					// 页码
    public CLPFDfdL_AgentQueryContributionListReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // The page index is sent as a plain int32 after the header, making an 8-byte request.
        bw.Write(page_index);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // If the stream is short, page_index keeps its earlier value, 0 on a fresh instance.
            this.page_index = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9191
public sealed class CLPFDfdL_AgentQueryContributionListAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 191;
    public sbyte errcode;					// 错误原因
    public int data_length;					// 数组长度
    public CLPFDfdL_AgentContributionInfo[] data_array;					// 相关等级玩家的捐赠信息
    /// <summary>
    /// At most 20 contribution records per reply, bounded on both write and read.
    /// </summary>
    public const int data_array_max_length = 20;
    public CLPFDfdL_AgentQueryContributionListAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        bw.Write(data_length);
        // Throws after the count is written, as in the other array replies.
        if (data_length > data_array_max_length)
        {
            throw new System.Exception("CLPFDfdL_AgentQueryContributionListAck.data_array数组长度超过规定限制，期望:" + data_array_max_length +  " 实际:" + data_length);
        }
        for (int i = 0; i < data_length; ++i)
        {
            data_array[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            data_length = br.ReadInt32();
            // A negative count or one above 20 throws a plain exception that reaches the caller.
            if (data_length < 0 || data_length > data_array_max_length)
            {
                throw new System.Exception("CLPFDfdL_AgentQueryContributionListAck.data_array数组长度超过规定限制，期望:" + data_array_max_length +  " 实际:" + data_length);
            }
            // Entries are variable length because each carries a nickname string, so they must be
            // read one after another.
            data_array = new CLPFDfdL_AgentContributionInfo[data_length];
            for (int i = 0; i < data_array.Length; ++i)
            {
                data_array[i] = new CLPFDfdL_AgentContributionInfo();
                data_array[i].fromBinary(br);
            }
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9192
// 说明：大厅服务器将请求转发给平台后台
//      平台后台将请求转发给黄金底池服务器查询结算数据
//      黄金底池服务器查询后并不直接将数据返回给
//      平台后台，而是通过大厅服务器将数据返回给
//      玩家
public sealed class CLPFDfdL_AgentQueryContributionUserReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 192;
    public int user_id;					// 要查询的user_id
    public int page_index;					// 页码
    public CLPFDfdL_AgentQueryContributionUserReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // user_id comes before page_index, making a 12-byte message in total.
        bw.Write(user_id);
        bw.Write(page_index);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.user_id = br.ReadInt32();
            this.page_index = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9193
public sealed class CLPFDfdL_AgentQueryContributionUserAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 193;
    public sbyte errcode;					// 错误原因
    public int data_length;					// 数组长度
    public CLPFDfdL_AgentRechargeInfo[] data_array;					// 捐赠者的捐赠信息
    /// <summary>
    /// At most 10 recharge records. Each is 8 bytes, so a full reply carries 80 bytes of records
    /// after the 9-byte head.
    /// </summary>
    public const int data_array_max_length = 10;
    public CLPFDfdL_AgentQueryContributionUserAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        bw.Write(data_length);
        // The count is checked only against the upper bound here, after it is written.
        if (data_length > data_array_max_length)
        {
            throw new System.Exception("CLPFDfdL_AgentQueryContributionUserAck.data_array数组长度超过规定限制，期望:" + data_array_max_length +  " 实际:" + data_length);
        }
        for (int i = 0; i < data_length; ++i)
        {
            data_array[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            data_length = br.ReadInt32();
            // The count is validated as 0..10 before the array is allocated.
            if (data_length < 0 || data_length > data_array_max_length)
            {
                throw new System.Exception("CLPFDfdL_AgentQueryContributionUserAck.data_array数组长度超过规定限制，期望:" + data_array_max_length +  " 实际:" + data_length);
            }
            data_array = new CLPFDfdL_AgentRechargeInfo[data_length];
            for (int i = 0; i < data_array.Length; ++i)
            {
                data_array[i] = new CLPFDfdL_AgentRechargeInfo();
                // Fixed-size records, so record i starts at 8×i bytes past the count.
                data_array[i].fromBinary(br);
            }
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9194
public sealed class CLPFDfdL_ContinuousRewardFetchReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 194;
    public int content_id;					// 指定的道具内容的ID(客户端需要先通过CLPFDfdL_BankItemLogQueryReq来查询历史记录)
    public CLPFDfdL_ContinuousRewardFetchReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // content_id is a plain int32, so the request is 8 bytes.
        bw.Write(content_id);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // A short stream leaves content_id at its previous value without any error.
            this.content_id = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9195
public sealed class CLPFDfdL_ContinuousRewardFetchAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 195;
    public sbyte errcode;					// 错误原因
    public int item_len;					// 道具数量
    public CLPFDfdL_ItemInfo[] items;					// 道具属性
    /// <summary>
    /// Same bound and layout as the bank item query reply: errcode, int32 count, then up to 100
    /// ItemInfo records.
    /// </summary>
    public const int items_max_length = 100;
    public CLPFDfdL_ContinuousRewardFetchAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        bw.Write(item_len);
        // Only the upper bound is checked on write, and the count is already in the writer when it
        // throws.
        if (item_len > items_max_length)
        {
            throw new System.Exception("CLPFDfdL_ContinuousRewardFetchAck.items数组长度超过规定限制，期望:" + items_max_length +  " 实际:" + item_len);
        }
        for (int i = 0; i < item_len; ++i)
        {
            items[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            item_len = br.ReadInt32();
            // Counts outside 0..100 throw before any item is created.
            if (item_len < 0 || item_len > items_max_length)
            {
                throw new System.Exception("CLPFDfdL_ContinuousRewardFetchAck.items数组长度超过规定限制，期望:" + items_max_length +  " 实际:" + item_len);
            }
            items = new CLPFDfdL_ItemInfo[item_len];
            for (int i = 0; i < items.Length; ++i)
            {
                items[i] = new CLPFDfdL_ItemInfo();
                // Each fresh ItemInfo reads itself from the shared reader, so entries come back in
                // the order they were written.
                items[i].fromBinary(br);
            }
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：0
public sealed class CLPFDfdL_MailGiftData : INetProtocol
{
    /// <summary>
    /// Embedded 8-byte pair, id then amount, used as the entries of the gift send request.
    /// </summary>
    public int id;					// 道具ID
    public int amount;					// 道具数量
    public CLPFDfdL_MailGiftData()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write(id);
        bw.Write(amount);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            // The two int32 values are read in the same order toBinary writes them.
            this.id = br.ReadInt32();
            this.amount = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：0
public sealed class CLPFDfdL_MailGiftLogInfo : INetProtocol
{
    /// <summary>
    /// Unlike the bank item log record, this record puts the user id and nickname before the item,
    /// so the two layouts are not interchangeable.
    /// </summary>
    public int refer_user_id;					// 收礼人的USER_ID
    public string refer_nickname;					// 收礼人的昵称
    public CLPFDfdL_ItemInfo item;					// 道具
    public uint timestamp;					// 日志生成时间戳
    public CLPFDfdL_MailGiftLogInfo()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write(refer_user_id);
        // The nickname uses the same 32 limit as the other nickname fields in this file.
        NetHelper.SafeWriteString(bw, this.refer_nickname, 32);
        this.item.toBinary(bw);
        bw.Write(timestamp);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.refer_user_id = br.ReadInt32();
            this.refer_nickname = System.Text.Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            this.item = new CLPFDfdL_ItemInfo();
            // The item is read in the middle of the record, so timestamp depends on ItemInfo
            // consuming exactly its own bytes.
            this.item.fromBinary(br);
            this.timestamp = br.ReadUInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9196
public sealed class CLPFDfdL_MailGiftSendReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 196;
    /// <summary>
    /// The count is an sbyte, one byte on the wire, unlike the int32 counts of the other messages,
    /// so it can hold at most 127 by type and 10 by rule.
    /// </summary>
    public sbyte gift_length;					// 数组长度
    public CLPFDfdL_MailGiftData[] gift_array;					// 礼物数组
    /// <summary>
    /// Bound on gift_length: 10 gifts pass and 11 throw on both sides.
    /// </summary>
    public const int gift_array_max_length = 10;
    public int dest_user_id;					// 发送者指定的user_id
    public CLPFDfdL_MailGiftSendReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // Writes a single byte for the count, before the bound check.
        bw.Write(gift_length);
        if (gift_length > gift_array_max_length)
        {
            throw new System.Exception("CLPFDfdL_MailGiftSendReq.gift_array数组长度超过规定限制，期望:" + gift_array_max_length +  " 实际:" + gift_length);
        }
        for (int i = 0; i < gift_length; ++i)
        {
            gift_array[i].toBinary(bw);
        }
        // dest_user_id follows the gift list, so its offset depends on the count. With 3 gifts it
        // starts 4 + 1 + 3×8 = 29 bytes into the message.
        bw.Write(dest_user_id);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.gift_length = br.ReadSByte();
            // Both bounds are checked on the sbyte before allocation; a byte above 127 reads as
            // negative and also throws.
            if (this.gift_length < 0 || this.gift_length > gift_array_max_length)
            {
                throw new System.Exception("CLPFDfdL_MailGiftSendReq.gift_array数组长度超过规定限制，期望:" + gift_array_max_length +  " 实际:" + gift_length);
            }
            // The sbyte is widened to int to size the array.
            this.gift_array = new CLPFDfdL_MailGiftData[(int)this.gift_length];
            for (int i = 0; i < gift_array.Length; ++i)
            {
                gift_array[i] = new CLPFDfdL_MailGiftData();
                gift_array[i].fromBinary(br);
            }
            // Read only after every gift, which matches the order toBinary writes them in.
            this.dest_user_id = br.ReadInt32();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9197
public sealed class CLPFDfdL_MailGiftSendAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 197;
    public sbyte errcode;					// 错误原因
    public CLPFDfdL_MailGiftSendAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        // The gift send reply is the usual 5-byte header and errcode with pid 197.
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9198
public sealed class CLPFDfdL_MailGiftLogQueryReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 198;
    public CLPFDfdL_MailGiftLogQueryReq()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        // Header-only request with pid 198.
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
    }
    public void fromBinary(BinaryReader br)
    {
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9199
public sealed class CLPFDfdL_MailGiftLogQueryAck : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 199;
    public sbyte errcode;					// 错误原因
    public int log_length;					// 记录数组长度
    public CLPFDfdL_MailGiftLogInfo[] log_array;					// 记录
    /// <summary>
    /// At most 15 gift log records, matching the bound on the bank item log summary.
    /// </summary>
    public const int log_array_max_length = 15;
    public CLPFDfdL_MailGiftLogQueryAck()
    {}
    #region operator
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
        bw.Write(errcode);
        bw.Write(log_length);
        // The check follows the count write, so an oversized list leaves the count already in the
        // writer when it throws.
        if (log_length > log_array_max_length)
        {
            throw new System.Exception("CLPFDfdL_MailGiftLogQueryAck.log_array数组长度超过规定限制，期望:" + log_array_max_length +  " 实际:" + log_length);
        }
        for (int i = 0; i < log_length; ++i)
        {
            log_array[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br)
    {
        try
        {
            this.errcode = br.ReadSByte();
            log_length = br.ReadInt32();
            // A count outside 0..15 throws before the array exists, leaving log_array at its
            // earlier value.
            if (log_length < 0 || log_length > log_array_max_length)
            {
                throw new System.Exception("CLPFDfdL_MailGiftLogQueryAck.log_array数组长度超过规定限制，期望:" + log_array_max_length +  " 实际:" + log_length);
            }
            log_array = new CLPFDfdL_MailGiftLogInfo[log_length];
            for (int i = 0; i < log_array.Length; ++i)
            {
                log_array[i] = new CLPFDfdL_MailGiftLogInfo();
                // Each record reads its user id, nickname, item and timestamp in turn.
                log_array[i].fromBinary(br);
            }
        }
        catch (System.IO.EndOfStreamException)
        {
            return;
        }
    }
    #endregion
}
// 类别(大类)：2
// 协议id：9200
public sealed class CLPFDfdL_LastGameQueryReq : INetProtocol
{
    public const ushort mid = 2;
    public const ushort pid = 200;
    public CLPFDfdL_LastGameQueryReq()
    {}
    #region operator
    /// <summary>
    /// Header-only request with pid 200, the highest pid in this file, so the message is just 4
    /// bytes.
    /// </summary>
    public void toBinary(System.IO.BinaryWriter bw)
    {
        bw.Write((ushort)mid);
        bw.Write((ushort)pid);
    }
    /// <summary>
    /// Empty because there is no body to read.
    /// </summary>
    public void fromBinary(BinaryReader br)
    {
    }
    #endregion
}
} // end of namespace DRAROZA
