/*
 * Describes one result entry nested inside the energy shot messages: fish_id, currency and diamond
 * deltas, up to 100 CLFRChojiDishu_ItemInfo items, up to 100 related fish ids and a remove reason.
 * It writes no mid/pid header, so its bytes sit inline in the parent's stream; the shot messages
 * in these files call it once per counted entry. Each count is a signed byte; on read it must fall
 * in 0..100, while on write it is checked only against 100.
 */
using System;
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_EnergyFishBoomInfo : INetProtocol
{
    /// <summary>
    /// Fixed part: fish_id 4 bytes, currency_delta 8, diamond_delta 8, then the item count. With no
    /// items, two related ids and the trailing reason byte, the record is 4+8+8+1+1+8+1 = 31 bytes.
    /// </summary>
    public int fish_id;
    public long currency_delta;
    public long diamond_delta;
    public sbyte item_len;
    public CLFRChojiDishu_ItemInfo[] items;
    public const int items_max_length = 100;

    public sbyte related_fish_len;
    public int[] related_fish_array;
    public const int related_fish_array_max_length = 100;

    public sbyte related_remove_reason;


    public CLFRChojiDishu_EnergyFishBoomInfo()
    {
    }

    public void toBinary(BinaryWriter bw)
    {




        bw.Write(fish_id);
        bw.Write(currency_delta);
        bw.Write(diamond_delta);
        bw.Write(item_len);
        if (item_len > 100)
        {
            throw new System.Exception(string.Format("CLFRChojiDishu_EnergyFishBoomInfo.items数组长度超过规定限制，期望:100 实际:{0}", item_len));
        }
        for (int i = 0; i < item_len; i++)
        {
            // Each item writes itself in its own layout, so the record size depends on
            // CLFRChojiDishu_ItemInfo and cannot be worked out from the counts alone.
            items[i].toBinary(bw);
        }


        bw.Write(related_fish_len);
        if (related_fish_len > 100)
        {
            throw new System.Exception(string.Format("CLFRChojiDishu_EnergyFishBoomInfo.related_fish_array数组长度超过规定限制，期望:100 实际:{0}", related_fish_len));
        }
        for (int i = 0; i < related_fish_len; i++)
        {
            bw.Write(related_fish_array[i]);
        }


        bw.Write(related_remove_reason);
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            fish_id = br.ReadInt32();
            currency_delta = br.ReadInt64();
            diamond_delta = br.ReadInt64();
            item_len = br.ReadSByte();
            if (item_len < 0 || item_len > items_max_length)
            {
                throw new System.Exception(string.Format("CLFRChojiDishu_EnergyFishBoomInfo.items数组长度超过规定限制，期望:100 实际:{0}", item_len));
            }
            items = new CLFRChojiDishu_ItemInfo[item_len];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new CLFRChojiDishu_ItemInfo();
                items[i].fromBinary(br);
            }


            related_fish_len = br.ReadSByte();
            if (related_fish_len < 0 || related_fish_len > related_fish_array_max_length)
            {
                throw new System.Exception(string.Format("CLFRChojiDishu_EnergyFishBoomInfo.related_fish_array数组长度超过规定限制，期望:100 实际:{0}", related_fish_len));
            }
            related_fish_array = new int[related_fish_len];
            for (int i = 0; i < related_fish_array.Length; i++)
            {
                related_fish_array[i] = br.ReadInt32();
            }


            // related_remove_reason is read last. If the stream ends inside this record, the
            // EndOfStreamException is swallowed here, the parent's loop goes on, and later reads
            // also stop at the end of the stream.
            related_remove_reason = br.ReadSByte();
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
