// Stand-in for the game's server: using the room items and the warheads (ItemUseReq, WarheadLockReq, WarheadBoomReq),
// answered from the request, the player's record (Holding, Change) and the room's state (Room.Items.cs).
using System;
using DRAROZA;

namespace GopherServer
{
    partial class Session
    {
        bool OnRoomItems(INetProtocol proto)
        {
            switch (proto)
            {
                case CLPFDfdL_ItemUseReq req:
                    UseItem(TGameItemHelper.GetRow(req.item.item_id, req.item.item_sub_id));
                    return true;
                case CLFRChojiDishu_WarheadLockReq req:
                    LockWarhead(req);
                    return true;
                case CLFRChojiDishu_WarheadBoomReq _:
                    Send(new CLFRChojiDishu_WarheadBoomAck { errcode = (sbyte)(seat != null && seat.Room.BoomWarhead(seat) ? 0 : 1) });    // 1: none locked
                    return true;
            }
            return false;
        }

        // A room item (id 1 of TGameItem) used in a room, else -1; 3 while the seat's last use of it is within the item's Cd
        // (the client's "already in use"). One is taken from the record when it holds any; when it holds none, this is the
        // use the rewarded ad gave (the client asks only after the ad then), and nothing is taken.
        void UseItem(TItemConfig item)
        {
            sbyte errcode = 0;
            if (seat == null || item == null || item.Id != 1)
            {
                errcode = -1;
            }
            else if (!seat.Room.UseItem(seat, item))
            {
                errcode = 3;
            }
            bool held = errcode == 0 && Holding(item.Id, item.SubId) > 0;
            Console.WriteLine("game: user {0} uses item {1}/{2}: errcode {3}{4}", player.UserId, item == null ? 0 : item.Id, item == null ? 0 : item.SubId,
                errcode, errcode != 0 ? "" : held ? ", one taken" : ", none held: the ad's");
            Send(new CLPFDfdL_ItemUseAck { errcode = errcode });
            if (held)
            {
                Change(item.Id, item.SubId, -1);
            }
        }

        // Warheads (items of effect 6) locked on a gopher: -1 not warheads or not in a room, 1 the record holds fewer than
        // asked, 2 the gopher is not up. They are taken from the record when locked.
        void LockWarhead(CLFRChojiDishu_WarheadLockReq req)
        {
            TItemConfig item = TGameItemHelper.GetRow(req.item_id, req.item_sub_id);
            sbyte errcode = 0;
            if (seat == null || item == null || item.Effect != (int)EnumItemEffectType.Bomb || req.item_count < 1)
            {
                errcode = -1;
            }
            else if (Holding(item.Id, item.SubId) < req.item_count)
            {
                errcode = 1;
            }
            else if (!seat.Room.LockWarhead(seat, item, req.item_count, req.fish_id))
            {
                errcode = 2;
            }
            Console.WriteLine("game: user {0} locks {1} warhead(s) {2}/{3} on gopher {4}: errcode {5}", player.UserId, req.item_count, req.item_id, req.item_sub_id, req.fish_id, errcode);
            Send(new CLFRChojiDishu_WarheadLockAck { errcode = errcode });
            if (errcode == 0)
            {
                Change(item.Id, item.SubId, -req.item_count);
            }
        }
    }
}
