// Stand-in for the game's server: a room's boss (the rows of TGopherBoss in turn, each at the time the room gave for it),
// the chain kill of an area gopher, and the laser shot (energy gathered by the blows, stored, then fired at the gophers the
// client names).
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    public partial class Rooms
    {
        public int BossEveryMs = 60000;     // the next boss comes this long after the room opens or the last boss left
        public int BossStayMs = 30000;      // how long a boss stays
    }

    public partial class Room
    {
        const sbyte BossFullBlood = 100;    // left_blood is a share of 100; nothing the client sends lowers it
        // The related gophers of an area gopher's kill go as by lightning (EnumFishRemoveReason): the client chains them.
        const sbyte ChainReason = EnumFishRemoveReason.Lightning;

        TGopherBossConfig boss;             // the boss up, or null
        ulong bossStart;
        ulong bossStop;
        int nextBossId;
        long nextBossAt;                    // on a whole second: the ack gives seconds

        // The next boss and when it comes (unix seconds): the boss table's next row, BossEveryMs after the room opened or the
        // boss up leaves (ScheduleBoss).
        public CLFRChojiDishu_BossNextAppearTimeAck NextBoss()
        {
            lock (this)
            {
                return new CLFRChojiDishu_BossNextAppearTimeAck { boss_id = nextBossId, timestamp = (uint)(nextBossAt / 1000) };
            }
        }

        void ScheduleBoss(int configId, long from)
        {
            nextBossId = TGopherBossHelper.GetRow(configId) == null ? 1 : configId;    // after the last row, the first again
            nextBossAt = (from + rooms.BossEveryMs + 999) / 1000 * 1000;
        }

        public CLFRChojiDishu_BossAppearInfo BossInfo()
        {
            return new CLFRChojiDishu_BossAppearInfo
            {
                config_id = boss == null ? 0 : boss.Id,
                start_time = bossStart,
                stop_time = bossStop,
                left_blood = boss == null ? (sbyte)0 : BossFullBlood,
            };
        }

        // On the room's timer: the boss comes at its time, to every player in the room; it goes at its stop time (the clients
        // let it go themselves).
        void TickBoss(long now)
        {
            if (boss != null && now >= (long)bossStop)
            {
                Console.WriteLine("game: room {0}/{1} boss {2} leaves", Config.Id, Id, boss.Id);
                boss = null;
            }
            if (boss == null && now >= nextBossAt)
            {
                boss = TGopherBossHelper.GetRow(nextBossId);
                bossStart = (ulong)nextBossAt;
                bossStop = bossStart + (ulong)rooms.BossStayMs;
                ScheduleBoss(boss.Id + 1, (long)bossStop);
                Console.WriteLine("game: room {0}/{1} boss {2} comes until {3}", Config.Id, Id, boss.Id, bossStop);
                SendOthers(null, new CLFRChojiDishu_BossAppearNtf { boss_info = BossInfo() });
            }
        }

        // A killed area gopher (TGopher FishTypeServer 2) takes every other gopher up with it; each pays its Multiple times
        // the bet, added to the kill's pay.
        void ChainKill(Gopher gopher, long bet, CLFRChojiDishu_HitNtf hit)
        {
            if (gopher.Config.FishTypeServer != (int)GopherFishType.CLFR_Choji_Area_Fish)
            {
                return;
            }
            List<Gopher> related = Gophers.ToList();
            Gophers.Clear();
            hit.related_fish_array = related.Select(g => g.Id).ToArray();
            hit.related_fish_len = (sbyte)related.Count;
            hit.related_remove_reason = ChainReason;
            hit.currency_delta += related.Sum(g => Reward(g.Config, bet));
        }

        // Takes the energy of one laser shot (the hammer value times TGopherGlobal.EnergyCostDegreeForShoot) and keeps the
        // hammer value for the shot; 0 when the energy is short of it.
        public long StoreEnergy(Seat seat)
        {
            lock (this)
            {
                long cost = seat.GunValue * TGopherGlobalHelper.GetRow(1).EnergyCostDegreeForShoot;
                if (seat.Player.LaserEnergy < cost)
                {
                    return 0;
                }
                seat.Player.LaserEnergy -= cost;
                seat.LaserGunValue = seat.GunValue;
                return cost;
            }
        }

        // The stored shot: each gopher it names that is up dies and pays its Multiple times the shot's hammer value (an area
        // gopher takes the others with it). Null when no shot is stored.
        public CLFRChojiDishu_EnergyShootNtf ShootEnergy(Seat seat, int angle, int[] named)
        {
            lock (this)
            {
                long gunValue = seat.LaserGunValue;
                if (gunValue == 0)
                {
                    return null;
                }
                seat.LaserGunValue = 0;
                var booms = new List<CLFRChojiDishu_EnergyFishBoomInfo>();
                foreach (Gopher gopher in named.Select(id => Gophers.Find(g => g.Id == id)).Where(g => g != null).ToList())
                {
                    if (!Gophers.Remove(gopher))
                    {
                        continue;    // gone with an area gopher named before it
                    }
                    var hit = new CLFRChojiDishu_HitNtf { currency_delta = Reward(gopher.Config, gunValue) };
                    ChainKill(gopher, gunValue, hit);
                    seat.Player.Currency += hit.currency_delta;
                    booms.Add(new CLFRChojiDishu_EnergyFishBoomInfo
                    {
                        fish_id = gopher.Id,
                        currency_delta = hit.currency_delta,
                        related_fish_len = hit.related_fish_len,
                        related_fish_array = hit.related_fish_array,
                        related_remove_reason = hit.related_remove_reason,
                    });
                }
                Console.WriteLine("game: room {0}/{1} seat {2} laser names {3} gophers, kills {4}", Config.Id, Id, seat.SeatId, named.Length, booms.Count);
                var shot = new CLFRChojiDishu_EnergyShootNtf
                {
                    seat_id = seat.SeatId,
                    angle = angle,
                    related_fish_len = (sbyte)named.Length,
                    related_fish_array = named,
                    boom_length = (sbyte)booms.Count,
                    boom_array = booms.ToArray(),
                };
                SendOthers(seat, shot);
                return shot;
            }
        }
    }
}
