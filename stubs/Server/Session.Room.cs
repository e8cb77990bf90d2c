// Stand-in for the game's server: the gopher site and rooms (mid 10 and 11) and the relief gold, answered from the request,
// the player's record and the room's state (Rooms.cs).
using System;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    partial class Session
    {
        int siteId;     // 0 outside the gopher site
        Seat seat;      // null outside a room

        bool OnRoom(INetProtocol proto)
        {
            switch (proto)
            {
                case CLFMChojiDishu_EnterSiteReq req:
                    siteId = req.site_id == (int)EnumSiteType.Fishing ? req.site_id : 0;
                    Send(new CLFMChojiDishu_EnterSiteAck { errcode = (sbyte)(siteId == 0 ? 1 : 0) });
                    if (siteId != 0)
                    {
                        Send(new CLFMChojiDishu_EnterServerNtf { max_gun_value = (int)player.UnlockGun, gun_id = player.GunId, multiple_hit = player.MultipleHit, bonus_pool = player.BonusPool, bonus_count = player.BonusCount });
                    }
                    return true;
                case CLFMChojiDishu_ExitSiteReq _:
                    LeaveRoom();
                    siteId = 0;
                    Send(new CLFMChojiDishu_xitSiteAck());
                    return true;
                case CLFMChojiDishu_RoomUserCountSummaryReq _:
                    CLFMChojiDishu_RoomUserCountInfo[] counts = TGopherGameHelper.DataMap.Values
                        .Select(c => new CLFMChojiDishu_RoomUserCountInfo { config_id = c.Id, total_count = server.Rooms.CountIn(c) }).ToArray();
                    Send(new CLFMChojiDishu_RoomUserCountSummaryAck { info_len = counts.Length, info_array = counts });
                    return true;
                case CLFMChojiDishu_RoomUserCountDetailReq req:
                    TGopherRoomConfig config = TGopherGameHelper.GetRow(req.config_id);
                    sbyte[] amounts = Enumerable.Range(req.start_room_id, config == null ? 0 : Math.Clamp(req.count, 0, 100))
                        .Select(id => (sbyte)server.Rooms.CountIn(config, id)).ToArray();
                    Send(new CLFMChojiDishu_RoomUserCountDetailAck { amount_len = amounts.Length, amount_array = amounts });
                    return true;
                case CLFRChojiDishu_EnterGameReq req:
                    EnterGame(req);
                    return true;
                case CLFRChojiDishu_ExitGameReq _:
                    Send(new CLFRChojiDishu_ExitGameAck { errcode = (sbyte)(seat == null ? 1 : 0) });
                    LeaveRoom();
                    return true;
            }
            if (seat == null)
            {
                return OnOutsideRoom(proto);
            }
            Room room = seat.Room;
            switch (proto)
            {
                case CLFRChojiDishu_GetReadyReq _:
                    Send(room.Ready(seat));
                    return true;
                case CLFRChojiDishu_ShootReq req:
                    int bulletId = room.Shoot(seat, req.angle, req.lock_fish, req.multiple);
                    Send(new CLFRChojiDishu_ShootAck
                    {
                        errcode = (sbyte)(bulletId == 0 ? 1 : 0),    // 1: too little gold for the bet
                        currency_delta = bulletId == 0 ? 0 : -seat.Bet,
                        energy_delta = bulletId == 0 ? 0 : seat.Bet,
                        bullet_id = bulletId,
                        lock_fish = req.lock_fish,
                        multiple = req.multiple,
                    });
                    return true;
                case CLFRChojiDishu_HitReq req:
                    CLFRChojiDishu_HitNtf hit = room.Hit(seat, req.bullet_id, req.fish_id);
                    Send(new CLFRChojiDishu_HitAck
                    {
                        errcode = (sbyte)(hit == null ? 1 : 0),    // 1: no such blow of this seat
                        is_boom = hit == null ? (sbyte)0 : hit.is_boom,
                        currency_delta = hit == null ? 0 : hit.currency_delta,
                        related_fish_len = hit == null ? (sbyte)0 : hit.related_fish_len,
                        related_fish_array = hit?.related_fish_array,
                        related_remove_reason = hit == null ? (sbyte)0 : hit.related_remove_reason,
                    });
                    return true;
                case CLFRChojiDishu_RobotHitRpt rpt:
                    bool open = room.RobotHit(rpt.bullet_id, rpt.fish_id);
                    Console.WriteLine("game: robot hit report, blow {0} on gopher {1}: {2}", rpt.bullet_id, rpt.fish_id, open ? "settled now" : "settled already");
                    return true;
                case CLFRChojiDishu_GunValueChangeReq req:
                    // Within the room's bets and not above the player's unlocked hammer.
                    bool allowed = req.gun_value >= room.Config.MinGun && req.gun_value <= Math.Min(room.Config.MaxGun, player.UnlockGun);
                    if (allowed)
                    {
                        seat.GunValue = req.gun_value;
                        room.SendOthers(seat, new CLFRChojiDishu_GunValueChangeNtf { seat_id = seat.SeatId, gun_value = req.gun_value });
                    }
                    Send(new CLFRChojiDishu_GunValueChangeAck { errcode = (sbyte)(allowed ? 0 : 1), gun_value = seat.GunValue });
                    return true;
                case CLFRChojiDishu_IntegralGainQueryReq _:
                    Send(new CLFRChojiDishu_IntegralGainQueryAck { gain_integral = 0 });    // nothing in a common room gives integral
                    return true;
            }
            return OnOutsideRoom(proto);
        }

        // Requests answered wherever the player is; GetReadyReq comes here from outside a room only.
        bool OnOutsideRoom(INetProtocol proto)
        {
            switch (proto)
            {
                case CLFRChojiDishu_GetReadyReq _:
                    Send(new CLFRChojiDishu_GetReadyAck { errcode = 1, boss_info = new CLFRChojiDishu_BossAppearInfo() });    // not in a room
                    return true;
                case CLFRChojiDishu_MultipleHitChangeReq req:
                    bool known = TGopherHitHelper.DataMap.Values.Any(h => h.MultipleHit == req.value);
                    if (known)
                    {
                        player.MultipleHit = req.value;
                    }
                    Send(new CLFRChojiDishu_MultipleHitChangeAck { errcode = (sbyte)(known ? 0 : 1), value = player.MultipleHit });
                    return true;
                case CLFRChojiDishu_BossNextAppearTimeReq _:
                    Send(new CLFRChojiDishu_BossNextAppearTimeAck { boss_id = 0, timestamp = 0 });    // no boss comes
                    return true;
                case CLPFDfdL_ReliefGoldFetchReq _:
                    FetchRelief();
                    return true;
            }
            return false;
        }

        void EnterGame(CLFRChojiDishu_EnterGameReq req)
        {
            TGopherRoomConfig config = TGopherGameHelper.GetRow(req.config_id);
            sbyte errcode = 0;
            if (config == null || config.Type != (int)EnumFishingRoomType.Common || siteId == 0)
            {
                errcode = 2;    // no such room open: the matches are not played here
            }
            else if (player.UnlockGun < config.Unlock)
            {
                errcode = 1;
            }
            if (errcode == 0)
            {
                LeaveRoom();
                seat = server.Rooms.Enter(player, this, config, req.room_id, req.seat_id);
                Console.WriteLine("game: user {0} in room {1} of config {2}, seat {3}", player.UserId, seat.Room.Id, config.Id, seat.SeatId);
            }
            Send(new CLFRChojiDishu_EnterGameAck
            {
                errcode = errcode,
                room_id = seat == null ? 0 : seat.Room.Id,
                time_stamp = (ulong)Room.Now(),
            });
        }

        // Relief gold: when the gold is below the game table's limit, up to the limit, as many times a day as the VIP level
        // allows. 1: the gold is not below the limit, 2: the day's count is used up.
        void FetchRelief()
        {
            TGameGlobalConfig table = TGameHelper.GetRow(1);
            int perDay = player.VipLevel < 1 ? table.ReliefGoldFetchCountForVip0 : table.ReliefGoldFetchCountForVip1;
            if (player.ReliefDay != DateTime.Today)
            {
                player.ReliefDay = DateTime.Today;
                player.ReliefCount = 0;
            }
            sbyte errcode = 0;
            long delta = 0;
            if (player.Currency >= table.ReliefGoldConditionLimit)
            {
                errcode = 1;
            }
            else if (player.ReliefCount >= perDay)
            {
                errcode = 2;
            }
            else
            {
                delta = table.ReliefGoldConditionLimit - player.Currency;
                player.ReliefCount++;
            }
            Send(new CLPFDfdL_ReliefGoldFetchAck { errcode = errcode, currency_delta = delta });
            Change(0, 2, delta);    // the gold and its resources notice after the ack; nothing when refused
        }

        void LeaveRoom()
        {
            if (seat != null)
            {
                seat.Room.Leave(seat);
                seat = null;
            }
        }

        // The connection is gone: the seat is freed.
        internal void Closed()
        {
            LeaveRoom();
        }
    }
}
