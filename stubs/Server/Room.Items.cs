// Stand-in for the game's server: the room items in a room (TGameItem rows of id 1): who uses which and until when, the
// cooldowns, what a freeze and a summon do to the gophers, and the warheads locked on a gopher until they go off.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    public partial class Room
    {
        class ItemUse
        {
            public Seat Seat;
            public TItemConfig Item;
            public long At;
            public long End;    // At for an item that does not last
        }

        class WarheadLock
        {
            public TItemConfig Item;
            public int Count;
            public int GopherId;
        }

        readonly List<ItemUse> itemUses = new List<ItemUse>();
        readonly Dictionary<Seat, WarheadLock> warheads = new Dictionary<Seat, WarheadLock>();

        // How long an item lasts: its table EffectParam[0] (ms) for those that last, as the client reads it (RoomPlayModule.UseItem).
        static long Duration(TItemConfig item)
        {
            switch ((EnumItemEffectType)item.Effect)
            {
                case EnumItemEffectType.Frozen:
                case EnumItemEffectType.Lock:
                case EnumItemEffectType.Rage:
                case EnumItemEffectType.Cloned:
                case EnumItemEffectType.Muiltiple:
                    return (long)item.EffectParam[0];
                default:
                    return 0;
            }
        }

        // A seat uses an item: refused (false) while the seat's last use of it is within the item's table Cd. Else the room
        // holds it in use for its duration and the others hear of it; a freeze stops the time of the gophers up for its
        // duration, a summon brings EffectParam[0] gophers now.
        public bool UseItem(Seat seat, TItemConfig item)
        {
            lock (this)
            {
                long now = Now();
                itemUses.RemoveAll(u => now >= Math.Max(u.End, u.At + u.Item.Cd));
                if (itemUses.Any(u => u.Seat == seat && u.Item == item))
                {
                    return false;
                }
                long duration = Duration(item);
                itemUses.Add(new ItemUse { Seat = seat, Item = item, At = now, End = now + duration });
                SendOthers(seat, new CLFRChojiDishu_SeatItemUsedNtf
                {
                    seat_id = seat.SeatId,
                    item = new CLFRChojiDishu_ItemInfo { item_id = item.Id, item_sub_id = item.SubId, item_count = 1 },
                });
                switch ((EnumItemEffectType)item.Effect)
                {
                    case EnumItemEffectType.Frozen:
                        Freeze(now, duration);
                        break;
                    case EnumItemEffectType.Summon:
                        for (int i = 0; i < (int)item.EffectParam[0]; i++)
                        {
                            Appear(now);
                        }
                        break;
                }
                return true;
            }
        }

        // Each gopher up stands still (time rate 0, reason frozen) from now to the freeze's end: its time-out moves by the
        // part of that not already frozen. Every seat hears of it, the one that froze too.
        void Freeze(long now, long duration)
        {
            foreach (Gopher gopher in Gophers)
            {
                long frozenTo = gopher.Rates.Select(r => (long)(r.time + r.duration)).DefaultIfEmpty(now).Max();
                long added = now + duration - Math.Max(now, frozenTo);
                if (added <= 0)
                {
                    continue;
                }
                var rate = new CLFRChojiDishu_FishTimeRateInfo { time = (ulong)now, duration = (ulong)duration, rate = 0, reason = (int)EnumTimeRateReason.Frozen };
                gopher.Rates.Add(rate);
                gopher.Stop += (ulong)added;
                gopher.Frozen += (ulong)added;
                SendOthers(null, new CLFRChojiDishu_FishTimeRateChangeNtf { fish_id = gopher.Id, rate = rate });
            }
        }

        // The items in use now, for a seat that comes to the room (GetReadyAck).
        CLFRChojiDishu_ItemUsingInfo[] ItemsInUse()
        {
            long now = Now();
            return itemUses.Where(u => u.End > now && Seats.Contains(u.Seat))
                .Select(u => new CLFRChojiDishu_ItemUsingInfo { seat_id = u.Seat.SeatId, item_id = u.Item.Id, item_sub_id = u.Item.SubId, end_time = (ulong)u.End })
                .ToArray();
        }

        // Warheads locked on a gopher up; false when it is not up. The others hear of it.
        public bool LockWarhead(Seat seat, TItemConfig item, int count, int gopherId)
        {
            lock (this)
            {
                if (Gophers.All(g => g.Id != gopherId))
                {
                    return false;
                }
                warheads[seat] = new WarheadLock { Item = item, Count = count, GopherId = gopherId };
                SendOthers(seat, new CLFRChojiDishu_WarheadLockNtf { seat_id = seat.SeatId, item_id = item.Id, item_sub_id = item.SubId, item_count = count });
                return true;
            }
        }

        // The seat's locked warheads go off: false when it has none locked. The locked gopher, when still up, dies and pays
        // as a killing blow at the seat's bet (Reward); every seat sees it go (FishRemoveNtf, reason 2), the others hear the
        // boom.
        public bool BoomWarhead(Seat seat)
        {
            lock (this)
            {
                if (!warheads.Remove(seat, out WarheadLock locked))
                {
                    return false;
                }
                Gopher gopher = Gophers.Find(g => g.Id == locked.GopherId);
                var removed = new CLFRChojiDishu_FishRemoveNtf { seat_id = seat.SeatId, fish_ids = new int[0], reason = 2 };
                if (gopher != null)
                {
                    Gophers.Remove(gopher);
                    removed.len = 1;
                    removed.fish_ids = new[] { gopher.Id };
                    removed.delta = Reward(gopher.Config, seat.Bet);
                    seat.Player.Currency += removed.delta;
                }
                Console.WriteLine("game: room {0}/{1} seat {2}: {3} x{4} on gopher {5}: {6}", Config.Id, Id, seat.SeatId, locked.Item.Name, locked.Count,
                    locked.GopherId, gopher == null ? "gone" : "killed, pays " + removed.delta);
                SendOthers(null, removed);
                SendOthers(seat, new CLFRChojiDishu_WarheadBoomNtf());
                return true;
            }
        }
    }
}
