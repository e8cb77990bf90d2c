// Stand-in for the game's server: what a kill sets off beyond its pay, and the gopher tide. Rules from the gopher table:
// a bonus gopher (FishType 5, 奖金地鼠) adds one to its killer's bonus count and the blow's bet to the bonus pool; a wheel
// gopher (GoldWheel 2, 转盘) pays through the wheel notice instead of the hit; the bomb gopher (FishType 4) opens its
// killer's treasure game, which pays at its balance instead of the bomb's own part of the hit.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    public partial class Rooms
    {
        public int TideMs = 10000;    // how long the gophers of a tide stay up
    }

    public partial class Room
    {
        readonly Dictionary<Seat, long> treasures = new Dictionary<Seat, long>();    // open treasure games: seat -> the bet that opened it
        int tides;

        // The treasure's objects: one per row of the gopher table, its Multiple.
        public static sbyte[] TreasureObjects()
        {
            return TGopherHelper.DataMap.Values.Select(g => (sbyte)g.Multiple).ToArray();
        }

        // After a kill has paid (hit.currency_delta, already on the record), under the room's lock and before the hit goes
        // out. A robot has no bonus pool nor treasure game: its kills of those pay at once.
        void Bonus(Seat seat, Gopher gopher, long bet, CLFRChojiDishu_HitNtf hit)
        {
            TGopherConfig config = gopher.Config;
            if (config.FishType == (int)EnumFishType.Special && !seat.IsRobot)
            {
                seat.Player.BonusCount++;
                seat.Player.BonusPool += bet;
                seat.Session.Send(new CLFRChojiDishu_BonusPoolChangedNtf { bonus_pool = seat.Player.BonusPool, bonus_count = seat.Player.BonusCount });
            }
            if (config.GoldWheel == (int)EnumFishEffect.Roulette)
            {
                // the wheel stops anywhere: its pay is the kill's
                SendOthers(null, new CLFRChojiDishu_ShowWheel2Ntf
                {
                    seat_id = seat.SeatId,
                    fish_config_id = config.Id,
                    multiple = config.Multiple,
                    degree = Random.Shared.Next(360),
                    delta = hit.currency_delta,
                });
                hit.currency_delta = 0;
            }
            else if (config.FishType == (int)EnumFishType.Gold && !seat.IsRobot)
            {
                // its own pay goes to the treasure game; what its chain kill took pays at once
                long own = Reward(config, bet);
                seat.Player.Currency -= own;
                hit.currency_delta -= own;
                treasures[seat] = bet;
                sbyte[] objects = TreasureObjects();
                seat.Session.Send(new CLFRChojiDishu_TreasureGameEnterNtf { object_length = objects.Length, object_array = objects, refer_fish_id = gopher.Id });
                SendOthers(seat, new CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf { seat_id = seat.SeatId, refer_fish_id = gopher.Id });
            }
        }

        // The balance of the seat's treasure game: the pick (the first result, an index into the objects) is the multiple won,
        // times the bet that opened it. 1: no treasure game open, 2: the pick is not one of the objects.
        public CLFRChojiDishu_TreasureGameBalanceAck TreasureBalance(Seat seat, sbyte[] results)
        {
            lock (this)
            {
                sbyte[] objects = TreasureObjects();
                if (!treasures.TryGetValue(seat, out long bet))
                {
                    return new CLFRChojiDishu_TreasureGameBalanceAck { errcode = 1 };
                }
                if (results.Length == 0 || results[0] < 0 || results[0] >= objects.Length)
                {
                    return new CLFRChojiDishu_TreasureGameBalanceAck { errcode = 2 };
                }
                treasures.Remove(seat);
                var ack = new CLFRChojiDishu_TreasureGameBalanceAck { multiple = objects[results[0]] };
                ack.win_currency = ack.multiple * bet;
                seat.Player.Currency += ack.win_currency;
                SendOthers(seat, new CLFRChojiDishu_TreasureGameBalanceNtf { seat_id = seat.SeatId, win_currency = ack.win_currency, multiple = ack.multiple });
                return ack;
            }
        }

        // A tide: the next background, and a gopher from the table in every free hole, all of one group, up for TideMs.
        public void Tide()
        {
            lock (this)
            {
                long now = Now();
                tides++;
                SendOthers(null, new CLFRChojiDishu_FishTideStartNtf { background_id = tides, duration = rooms.TideMs });
                List<Gopher> wave = TPathConfigHelper.DataMap.Keys.Where(h => Gophers.All(g => g.Hole != h)).Select(hole => new Gopher
                {
                    Id = nextGopherId++,
                    Config = rooms.Draw(),
                    Hole = hole,
                    Start = (ulong)now,
                    Stop = (ulong)(now + rooms.TideMs),
                }).ToList();
                Gophers.AddRange(wave);
                CLFRChojiDishu_FishAppearInfo[] fishes = wave.Select(g => g.Info()).ToArray();
                Array.ForEach(fishes, f => f.is_multiple_group = 1);
                SendOthers(null, new CLFRChojiDishu_FishAppearNtf { fish_count = fishes.Length, fishes = fishes });
            }
        }
    }
}
