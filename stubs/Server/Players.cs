// Stand-in for the game's servers: the player records, one per account, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    public class PlayerRecord
    {
        public int UserId;
        public string Nickname;
        public int Head;
        public string Phone;
        public int Level;
        public long LevelExp;
        public int VipLevel;
        public long Currency;
        public long Diamond;
        public long Integral;
        public long UnlockGun;
        public int GunId;
        public List<CLPFDfdL_ItemInfo> Items = new List<CLPFDfdL_ItemInfo>();
    }

    public class Players
    {
        public const long StartCurrency = 10000;
        public const long StartDiamond = 100;

        readonly object sync = new object();
        readonly Dictionary<string, PlayerRecord> records = new Dictionary<string, PlayerRecord>();    // account key -> record
        int nextUserId = 100001;

        // The record of an account ("phone:<phone>" or "device:<id>"), made with the starting values on first login.
        public PlayerRecord Get(string key, string phone)
        {
            lock (sync)
            {
                PlayerRecord record;
                if (!records.TryGetValue(key, out record))
                {
                    record = NewRecord(nextUserId++, phone);
                    records[key] = record;
                }
                return record;
            }
        }

        // The login answer carrying the record.
        public CLGTDishuBt_LoginAck LoginAck(PlayerRecord p)
        {
            lock (sync)
            {
                return new CLGTDishuBt_LoginAck
                {
                    errcode = 0,
                    user_id = p.UserId,
                    nickname = p.Nickname,
                    head = p.Head,
                    phone = p.Phone,
                    level = p.Level,
                    level_exp = p.LevelExp,
                    vip_level = p.VipLevel,
                    currency = p.Currency,
                    diamond = p.Diamond,
                    integral = p.Integral,
                    unlock_gun = p.UnlockGun,
                    gun_id = p.GunId,
                    server_time = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                    item_len = p.Items.Count,
                    items = p.Items.Select(i => new CLPFDfdL_ItemInfo { item_id = i.item_id, item_sub_id = i.item_sub_id, item_count = i.item_count }).ToArray(),
                };
            }
        }

        // The resources notice sent after login.
        public CLPFDfdL_ResSyncNtf ResSync(PlayerRecord p)
        {
            lock (sync)
            {
                return new CLPFDfdL_ResSyncNtf { diamond = p.Diamond, currency = p.Currency, integral = p.Integral };
            }
        }

        // A new player: level 1, some gold and diamonds, the first hammer of the forge table, a few room items.
        static PlayerRecord NewRecord(int userId, string phone)
        {
            var record = new PlayerRecord
            {
                UserId = userId,
                Nickname = "玩家" + userId,
                Head = 1,
                Phone = phone ?? "",
                Level = 1,
                Currency = StartCurrency,
                Diamond = StartDiamond,
                UnlockGun = TGopherGunForgeHelper.DataMap.Values.OrderBy(f => f.Id).First().GunValue,
                GunId = 1,
            };
            record.Items.Add(new CLPFDfdL_ItemInfo { item_id = 1, item_sub_id = 1, item_count = 5 });    // freeze
            record.Items.Add(new CLPFDfdL_ItemInfo { item_id = 1, item_sub_id = 2, item_count = 5 });    // lock
            record.Items.Add(new CLPFDfdL_ItemInfo { item_id = 2, item_sub_id = 1, item_count = 5 });    // forge crystal
            return record;
        }
    }
}
