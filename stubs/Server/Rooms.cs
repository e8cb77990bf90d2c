// Stand-in for the game's servers: the gopher rooms. A room is one of a TGopherGame config's rooms, with four seats, the
// gophers up in its holes, and a timer that brings gophers, lets them go when their time is up and plays its robot.
// Every change of a room happens under its lock; the notices go to each real player's session in the room.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DRAROZA;

namespace GopherServer
{
    public partial class Rooms
    {
        // Timings in milliseconds and the room's rules, settable (tests make them short or certain).
        public int TickMs = 100;
        public int GopherEveryMs = 1500;    // a new gopher this long after the last, while fewer than MaxGophers are up
        public int GopherLifeMs = 6000;     // how long a gopher stays up
        public int MaxGophers = 4;
        public int RobotJoinMs = 5000;      // a robot sits down this long after the room opens or its last robot left
        public int RobotHitEveryMs = 2000;
        public int RobotStayMs = 30000;
        public long RobotCurrency = Players.StartCurrency;
        // The gopher that comes next: any row of the gopher table.
        public Func<TGopherConfig> Draw = () => TGopherHelper.DataMap.Values.ElementAt(Random.Shared.Next(TGopherHelper.DataMap.Count));
        // Whether a hit kills: one chance in the gopher's table Multiple, so a hit pays back its bet on average.
        public Func<TGopherConfig, bool> Kills = gopher => Random.Shared.Next(gopher.Multiple) == 0;

        readonly List<Room> rooms = new List<Room>();
        int nextRobotId = 1;

        // Seats a player in a room of that config: the room of that id, else any with a free seat, else a new one (of that
        // id when it is free); at that seat when it is free.
        internal Seat Enter(PlayerRecord player, Session session, TGopherRoomConfig config, int roomId, int seatId)
        {
            lock (rooms)
            {
                Room room = rooms.Find(r => r.Config == config && r.Id == roomId && r.FreeSeat() >= 0)
                    ?? rooms.Find(r => r.Config == config && r.FreeSeat() >= 0);
                if (room == null)
                {
                    int id = Math.Max(roomId, 0);
                    while (rooms.Any(r => r.Config == config && r.Id == id))
                    {
                        id++;
                    }
                    room = new Room(this, config, id);
                    rooms.Add(room);
                }
                return room.Join(player, session, seatId);
            }
        }

        // Seated players and robots in each room of a config, by room id.
        public int CountIn(TGopherRoomConfig config, int roomId)
        {
            lock (rooms)
            {
                Room room = rooms.Find(r => r.Config == config && r.Id == roomId);
                return room == null ? 0 : room.Count();
            }
        }

        public int CountIn(TGopherRoomConfig config)
        {
            lock (rooms)
            {
                return rooms.Where(r => r.Config == config).Sum(r => r.Count());
            }
        }

        internal void Close(Room room)
        {
            lock (rooms)
            {
                rooms.Remove(room);
            }
        }

        internal PlayerRecord NewRobot()
        {
            int id = Interlocked.Increment(ref nextRobotId) - 1;    // below 1,000,000: RoomPlayer.IsRobot
            return new PlayerRecord { UserId = id, Nickname = "机器人" + id, Head = 1, Level = 1, Currency = RobotCurrency, GunId = 1, MultipleHit = 1 };
        }
    }

    public class Seat
    {
        public Room Room;
        public int SeatId;
        public PlayerRecord Player;     // a robot's is its own, not in Players
        internal Session Session;      // null for a robot
        public long GunValue;
        public readonly Dictionary<int, long> Bullets = new Dictionary<int, long>();    // hammer blows not yet hit: id -> bet
        public long JoinedAt;
        public bool Ready;              // the room's notices go to it once it asked for the room (GetReadyReq)
        public long LaserGunValue;      // the hammer value of a stored laser shot, 0 when none

        public bool IsRobot => Session == null;    // never Ready

        // The bet of a blow: the hammer's value times the multiple hit.
        public long Bet => GunValue * Player.MultipleHit;

        public CLFRChojiDishu_RoomPlayerInfo Info()
        {
            return new CLFRChojiDishu_RoomPlayerInfo
            {
                user_id = Player.UserId,
                nickname = Player.Nickname,
                head = Player.Head,
                level = Player.Level,
                level_exp = Player.LevelExp,
                vip_level = Player.VipLevel,
                currency = Player.Currency,
                diamond = Player.Diamond,
                seat_id = SeatId,
                gun_id = Player.GunId,
                gun_value = GunValue,
            };
        }
    }

    public class Gopher
    {
        public int Id;
        public TGopherConfig Config;
        public int Hole;        // the path (TPathConfig id) it stands on
        public ulong Start;
        public ulong Stop;
        public readonly List<CLFRChojiDishu_FishTimeRateInfo> Rates = new List<CLFRChojiDishu_FishTimeRateInfo>();    // its time stopped by freezes
        public ulong Frozen;    // how far they moved Stop: the client moves stop_time by the rates itself

        public CLFRChojiDishu_FishAppearInfo Info()
        {
            return new CLFRChojiDishu_FishAppearInfo
            {
                fish_id = Id,
                config_id = Config.Id,
                path_id = Hole,
                start_time = Start,
                stop_time = Stop - Frozen,
                rate_len = Rates.Count,
                rates = Rates.ToArray(),
            };
        }
    }

    public partial class Room
    {
        public const int SeatCount = 4;

        public readonly TGopherRoomConfig Config;
        public readonly int Id;
        public readonly Seat[] Seats = new Seat[SeatCount];
        public readonly List<Gopher> Gophers = new List<Gopher>();
        readonly Rooms rooms;
        readonly Timer timer;
        int nextGopherId = 1;
        int nextBulletId = 1;
        long nextGopherAt;
        long nextRobotAt;
        long nextRobotHitAt;

        internal Room(Rooms rooms, TGopherRoomConfig config, int id)
        {
            this.rooms = rooms;
            Config = config;
            Id = id;
            nextRobotAt = Now() + rooms.RobotJoinMs;
            ScheduleBoss(1, Now());
            timer = new Timer(_ => Tick(), null, rooms.TickMs, rooms.TickMs);
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public int FreeSeat()
        {
            lock (this)
            {
                return Array.FindIndex(Seats, s => s == null);
            }
        }

        public int Count()
        {
            lock (this)
            {
                return Seats.Count(s => s != null);
            }
        }

        // Seats a player (at that seat when free); tells the others.
        internal Seat Join(PlayerRecord player, Session session, int seatId)
        {
            lock (this)
            {
                if (seatId < 0 || seatId >= SeatCount || Seats[seatId] != null)
                {
                    seatId = FreeSeat();
                }
                var seat = new Seat { Room = this, SeatId = seatId, Player = player, Session = session, GunValue = Config.MinGun, JoinedAt = Now() };
                Seats[seatId] = seat;
                SendOthers(seat, new CLFRChojiDishu_PlayerJoinNtf { player = seat.Info() });
                return seat;
            }
        }

        // Frees the seat and tells the others; a room left without real players closes. Not under the room's lock.
        internal void Leave(Seat seat)
        {
            bool close;
            lock (this)
            {
                Vacate(seat);
                close = Seats.All(s => s == null || s.IsRobot);
                if (close)
                {
                    Array.Clear(Seats);
                    timer.Dispose();
                }
            }
            if (close)
            {
                rooms.Close(this);
            }
        }

        void Vacate(Seat seat)
        {
            Seats[seat.SeatId] = null;
            SendOthers(seat, new CLFRChojiDishu_PlayerLeaveNtf { seat_id = seat.SeatId });
        }

        // The room as it is now, for a seat that gets the room's notices from now on.
        public CLFRChojiDishu_GetReadyAck Ready(Seat seat)
        {
            lock (this)
            {
                seat.Ready = true;
                CLFRChojiDishu_RoomPlayerInfo[] players = Seats.Where(s => s != null).Select(s => s.Info()).ToArray();
                CLFRChojiDishu_FishAppearInfo[] fishes = Gophers.Select(g => g.Info()).ToArray();
                CLFRChojiDishu_ItemUsingInfo[] items = ItemsInUse();
                return new CLFRChojiDishu_GetReadyAck
                {
                    player_len = players.Length,
                    players = players,
                    fish_count = fishes.Length,
                    fishes = fishes,
                    item_using_len = items.Length,
                    item_using_array = items,
                    has_boss = (sbyte)(boss == null ? 0 : 1),
                    boss_info = BossInfo(),
                    energy = seat.Player.LaserEnergy,
                    treasure_array = new sbyte[0],
                };
            }
        }

        // A hammer blow: the bet taken from the seat's gold, or 0 when the gold is short of it.
        public int Shoot(Seat seat, int angle, int lockFish, byte multiple)
        {
            lock (this)
            {
                long bet = seat.Bet;
                if (seat.Player.Currency < bet)
                {
                    return 0;
                }
                seat.Player.Currency -= bet;
                seat.Player.LaserEnergy += bet;    // a blow gathers its bet as laser energy
                int bulletId = nextBulletId++;
                seat.Bullets[bulletId] = bet;
                SendOthers(seat, new CLFRChojiDishu_ShootNtf
                {
                    seat_id = seat.SeatId,
                    currency_delta = -bet,
                    bullet_id = bulletId,
                    angle = angle,
                    lock_fish = lockFish,
                    multiple = multiple,
                });
                return bulletId;
            }
        }

        // The blow lands on a gopher: on a kill the gopher goes and the seat gets its table Multiple times the bet.
        // Null when the blow is not one of the seat's; a blow on a gopher gone already misses.
        public CLFRChojiDishu_HitNtf Hit(Seat seat, int bulletId, int gopherId)
        {
            lock (this)
            {
                if (!seat.Bullets.Remove(bulletId, out long bet))
                {
                    return null;
                }
                Gopher gopher = Gophers.Find(g => g.Id == gopherId);
                var hit = new CLFRChojiDishu_HitNtf { seat_id = seat.SeatId, bullet_id = bulletId, fish_id = gopherId };
                if (gopher != null && rooms.Kills(gopher.Config))
                {
                    Gophers.Remove(gopher);
                    hit.is_boom = 1;
                    hit.currency_delta = Reward(gopher.Config, bet);
                    ChainKill(gopher, bet, hit);
                    seat.Player.Currency += hit.currency_delta;
                    Bonus(seat, gopher, bet, hit);
                }
                Console.WriteLine("game: room {0}/{1} seat {2} hits gopher {3}: {4}", Config.Id, Id, seat.SeatId, gopherId,
                    gopher == null ? "gone" : hit.is_boom == 1 ? "killed, pays " + hit.currency_delta : "missed");
                SendOthers(seat, hit);
                return hit;
            }
        }

        // A robot's blow as a client (the robot proxy) saw it land: settled like the robot's own when still open.
        public bool RobotHit(int bulletId, int gopherId)
        {
            lock (this)
            {
                Seat robot = Seats.FirstOrDefault(s => s != null && s.IsRobot && s.Bullets.ContainsKey(bulletId));
                return robot != null && Hit(robot, bulletId, gopherId) != null;
            }
        }

        public static long Reward(TGopherConfig gopher, long bet)
        {
            return gopher.Multiple * bet;
        }

        // Notices to the real players in the room that are ready, but this seat's.
        internal void SendOthers(Seat seat, INetProtocol proto)
        {
            foreach (Seat other in Seats)
            {
                if (other != null && other != seat && other.Ready)
                {
                    try
                    {
                        other.Session.Send(proto);
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                    {
                        // gone: its session frees the seat
                    }
                }
            }
        }

        void Tick()
        {
            lock (this)
            {
                if (Seats.All(s => s == null))
                {
                    return;    // closed
                }
                long now = Now();
                Gophers.RemoveAll(g => (long)g.Stop <= now);    // their time is up: the clients let them go themselves
                if (now >= nextGopherAt && Gophers.Count < rooms.MaxGophers)
                {
                    Appear(now);
                }
                PlayRobot(now);
                TickBoss(now);
            }
        }

        // A gopher from the table in a free hole (a path of TPathConfig).
        void Appear(long now)
        {
            List<int> holes = TPathConfigHelper.DataMap.Keys.Where(h => Gophers.All(g => g.Hole != h)).ToList();
            if (holes.Count == 0)
            {
                return;
            }
            var gopher = new Gopher
            {
                Id = nextGopherId++,
                Config = rooms.Draw(),
                Hole = holes[Random.Shared.Next(holes.Count)],
                Start = (ulong)now,
                Stop = (ulong)(now + rooms.GopherLifeMs),
            };
            Gophers.Add(gopher);
            nextGopherAt = now + rooms.GopherEveryMs;
            SendOthers(null, new CLFRChojiDishu_FishAppearNtf { fish_count = 1, fishes = new[] { gopher.Info() } });
        }

        // The robot's turn: it sits down in a free seat, hits a gopher (any that is up) now and then with the room's
        // smallest bet, and goes when its time is up or its gold is short.
        void PlayRobot(long now)
        {
            Seat robot = Seats.FirstOrDefault(s => s != null && s.IsRobot);
            if (robot == null)
            {
                if (now >= nextRobotAt && FreeSeat() >= 0)
                {
                    robot = Join(rooms.NewRobot(), null, -1);
                    nextRobotHitAt = now + rooms.RobotHitEveryMs;
                }
                return;
            }
            if (now - robot.JoinedAt >= rooms.RobotStayMs || robot.Player.Currency < robot.Bet)
            {
                Vacate(robot);
                nextRobotAt = now + rooms.RobotJoinMs;
                return;
            }
            if (now >= nextRobotHitAt && Gophers.Count > 0)
            {
                Gopher target = Gophers[Random.Shared.Next(Gophers.Count)];
                int bulletId = Shoot(robot, 0, 0, 0);    // not aimed (lock_fish 0): the hit shows on the gopher
                Hit(robot, bulletId, target.Id);
                nextRobotHitAt = now + rooms.RobotHitEveryMs;
            }
        }
    }
}
