/*
 * ItemInfo holds an item's id, sub id and count. ItemUsingInfo wraps a new ItemInfo with a
 * cooldown, an end time and a seat id. RoomPlayer queues ItemUsingInfo entries for each player.
 */
using UnityEngine;

public class ItemInfo
{
    public int ItemID;
    public int ItemSubID;
    public long ItemCount;

    public ItemInfo(int item_id,int item_sub_id,long item_count)
    {
        ItemID = item_id;
        ItemSubID = item_sub_id;
        ItemCount = item_count;
    }
}

public class ItemUsingInfo
{
    public ItemInfo itemInfo;
    public int cooldown;
    public ulong endTime;
    public int seatId;
    public ItemUsingInfo(int item_id, int item_sub_id, long item_count ,int cd,ulong end_time,int seat_id)
    {
        itemInfo = new ItemInfo(item_id, item_sub_id, item_count);
        cooldown = cd;
        endTime = end_time;
        seatId = seat_id;
    }
}
