// Stand-in for the game's servers: the player records, one per account, kept in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    public class PlayerRecord
    {
        public int UserId;
        public string Nickname;
        public bool NicknameChanged;
        public int Head;
        public string Phone;
        public ConcurrentDictionary<int, string> Bound = new ConcurrentDictionary<int, string>();    // AccountUniformBind type -> id: 1 the device, 4 WeChat's openid
        public int Level;
        public long LevelExp;
        public int VipLevel;
        public long Currency;
        public long Diamond;
        public long Integral;
        public long UnlockGun;
        public int GunId;
        public int MultipleHit = 1;
        public long LaserEnergy;        // gathered by the blows, taken by a laser shot
        public DateTime ReliefDay;      // the day of ReliefCount's relief gold fetches
        public int ReliefCount;
        public List<CLPFDfdL_ItemInfo> Items = new List<CLPFDfdL_ItemInfo>();
        public List<CLPFDfdL_MailInfo> Mails = new List<CLPFDfdL_MailInfo>();    // state 1 unread, 2 read, 3 read and fetched
        public bool FetchedFirstPackage;    // the login gift
        public Dictionary<int, int> ShopBought = new Dictionary<int, int>();         // shop row -> times bought
        public Dictionary<int, int> ShopBoughtToday = new Dictionary<int, int>();    // shop row -> times bought on ShopDay
        public DateTime ShopDay;
        public DateTime GoldenFrom = DateTime.UtcNow;    // the hammer's gold is counted from here (GunGolden)
        public long BonusPool;      // the bonus draw: the bets of the blows that killed bonus gophers
        public int BonusCount;      // and how many bonus gophers they killed
    }

    public class Players
    {
        public const long StartCurrency = 10000;
        public const long StartDiamond = 100;

        readonly object sync = new object();
        readonly Dictionary<string, PlayerRecord> records = new Dictionary<string, PlayerRecord>();    // account key -> record
        int nextUserId = 1000001;    // below 1,000,000 a user id is a robot's (RoomPlayer.IsRobot)

        // The record of an account ("phone:<phone>" or "device:<id>"), made with the starting values on first login.
        public PlayerRecord Get(string key)
        {
            lock (sync)
            {
                PlayerRecord record;
                if (!records.TryGetValue(key, out record))
                {
                    record = NewRecord(nextUserId++, key.StartsWith("phone:") ? key.Substring("phone:".Length) : "");
                    records[key] = record;
                }
                return record;
            }
        }

        // Whether some player's record matches (holds this phone, has this device bound).
        public bool Any(Func<PlayerRecord, bool> match)
        {
            lock (sync)
            {
                return records.Values.Any(match);
            }
        }

        // A new player: level 1, some gold and diamonds, the first hammer of the forge table, a few room items and a second
        // hammer to change to, a welcome mail.
        static PlayerRecord NewRecord(int userId, string phone)
        {
            var record = new PlayerRecord
            {
                UserId = userId,
                Nickname = "玩家" + userId,
                Head = 1,
                Phone = phone,
                Level = 1,
                Currency = StartCurrency,
                Diamond = StartDiamond,
                UnlockGun = TGopherGunForgeHelper.DataMap.Values.OrderBy(f => f.Id).First().GunValue,
                GunId = 1,
            };
            record.Items.Add(new CLPFDfdL_ItemInfo { item_id = 1, item_sub_id = 1, item_count = 5 });    // freeze
            record.Items.Add(new CLPFDfdL_ItemInfo { item_id = 1, item_sub_id = 2, item_count = 5 });    // lock
            record.Items.Add(new CLPFDfdL_ItemInfo { item_id = 2, item_sub_id = 1, item_count = 5 });    // forge crystal
            record.Items.Add(new CLPFDfdL_ItemInfo { item_id = Session.HammerItemId, item_sub_id = 2, item_count = 1 });    // a second hammer (铁锤)
            record.Mails.Add(new CLPFDfdL_MailInfo
            {
                id = 1,
                title = "欢迎来到欢乐打地鼠",
                content = "送上一份见面礼，请领取附件。",
                receive_time = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                state = 1,
                item_len = 1,
                items = new[] { new CLPFDfdL_ItemInfo { item_id = 1, item_sub_id = 1, item_count = 3 } },    // freeze
            });
            return record;
        }
    }
}
