// Stand-in for the game's server: the hammer in the room (change hammer, unlock the next level), answered from the request,
// the player's record and the tables (TGopherGun, TGopherGunForge); the others in the room get the seat's notices.
using System;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    partial class Session
    {
        // A hammer the player holds besides the one in hand is an item: id 3, sub id the hammer's (GamePlayer.CheckItemsHasGun).
        public const int HammerItemId = 3;

        bool OnRoomHammer(INetProtocol proto)
        {
            switch (proto)
            {
                case CLFRChojiDishu_GunSwitchReq req:
                    SwitchHammer(req.gun_id);
                    return true;
                case CLFRChojiDishu_GunUnlockReq _:
                    UnlockNextLevel();
                    return true;
            }
            return false;
        }

        // A hammer of the table that the record holds (in hand or as an item) goes in hand; else 1.
        void SwitchHammer(int gunId)
        {
            bool held = TGopherGunHelper.DataMap.ContainsKey(gunId)
                && (player.GunId == gunId || player.Items.Any(i => i.item_id == HammerItemId && i.item_sub_id == gunId && i.item_count > 0));
            if (held)
            {
                player.GunId = gunId;
                seat?.Room.SendOthers(seat, new CLFRChojiDishu_GunSwitchNtf { seat_id = seat.SeatId, gun_id = gunId });
            }
            Console.WriteLine("game: user {0} switches to hammer {1}: {2}", player.UserId, gunId, held ? "done" : "not held");
            Send(new CLFRChojiDishu_GunSwitchAck { errcode = (sbyte)(held ? 0 : 1) });
        }

        // The forge table's next row after the record's level, when it is unlocked with diamonds (UpgradeJudge 0; the others
        // are forged): its DiamondNeed is taken, its CoinGet (the gold the room's unlock button shows) given, its GunValue
        // becomes the highest bet. Refused 1 when the diamonds are short, 2 when there is no such row.
        void UnlockNextLevel()
        {
            TGopherGunForgeConfig next = NextForgeRow();
            var ack = new CLFRChojiDishu_GunUnlockAck { max_gun_value = player.UnlockGun };
            if (next == null || next.UpgradeJudge != 0)
            {
                ack.errcode = 2;
            }
            else if (player.Diamond < next.DiamondNeed)
            {
                ack.errcode = 1;
            }
            else
            {
                player.Diamond -= next.DiamondNeed;
                player.Currency += next.CoinGet;
                player.UnlockGun = next.GunValue;
                ack.max_gun_value = next.GunValue;
                ack.diamond_delta = -next.DiamondNeed;
                ack.currency_delta = next.CoinGet;
                seat?.Room.SendOthers(seat, new CLFRChojiDishu_SeatResourceChangedNtf
                {
                    seat_id = seat.SeatId,
                    currency_delta = ack.currency_delta,
                    diamond_delta = ack.diamond_delta,
                });
            }
            Console.WriteLine("game: user {0} unlocks the next hammer level: errcode {1}, level {2}", player.UserId, ack.errcode, player.UnlockGun);
            Send(ack);
        }
    }
}
