// Stand-in for the game's server: the lobby's shop (buy counts, buys with gold or diamonds, recharge) and forge (hammer level, its gold).
// Prices, contents and limits come from the shop tables (TSViewConfig, TShConfig), needs and yields from TGopherGunForge.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    partial class Session
    {
        const int GoldenSeconds = 5;    // TGopherGunForge.CoinGet is the gold of every 5 s

        bool OnLobbyShop(INetProtocol proto)
        {
            switch (proto)
            {
                case CLPFDfdL_ShopQueryBuyCountReq _:
                    Send(BuyCounts());
                    return true;
                case CLPFDfdL_ShopBuyReq buy:
                    ShopBuy(buy.shop_id);
                    return true;
                case CLPFDfdL_RechargeReq recharge:
                    Recharge(recharge);
                    return true;
                case CLFMChojiDishu_GunForgeReq forge:
                    Forge(forge);
                    return true;
                case CLFMChojiDishu_GunGoldenReq golden:
                    Golden(golden.index);
                    return true;
            }
            return false;
        }

        // What the player bought of each shop row (by the id ShopBuyReq sends), in all and today; no real goods here.
        CLPFDfdL_ShopQueryBuyCountAck BuyCounts()
        {
            CLPFDfdL_ShopBuyCountItem[] total = CountItems(player.ShopBought);
            CLPFDfdL_ShopBuyCountItem[] today = CountItems(TodayBought());
            return new CLPFDfdL_ShopQueryBuyCountAck
            {
                total_item_len = total.Length,
                total_item_array = total,
                today_item_len = today.Length,
                today_item_array = today,
                today_real_goods_array = new CLPFDfdL_ShopBuyCountItem[0],
            };
        }

        static CLPFDfdL_ShopBuyCountItem[] CountItems(Dictionary<int, int> counts)
        {
            return counts.Select(c => new CLPFDfdL_ShopBuyCountItem { shop_id = c.Key, buy_count = c.Value }).ToArray();
        }

        // Today's counts start again each day.
        Dictionary<int, int> TodayBought()
        {
            if (player.ShopDay != DateTime.Today)
            {
                player.ShopDay = DateTime.Today;
                player.ShopBoughtToday.Clear();
            }
            return player.ShopBoughtToday;
        }

        // A shop row sold for gold or diamonds: refused when unknown or sold for money (-1), over its daily limit (2) or
        // dearer than what the player has (1); else the price is taken, the row's content given and the counts kept.
        void ShopBuy(int shopId)
        {
            TSViewConfig row;
            TSViewConfigHelper.DataMap.TryGetValue(shopId, out row);
            int[] costs = row == null ? new int[0] : row.CostType.Select(c => ResourceOfCost((int)c)).ToArray();
            sbyte errcode = 0;
            if (row == null || costs.Contains(0))
            {
                errcode = -1;
            }
            else if (row.BuyLimit != -1 && TodayBought().GetValueOrDefault(shopId) >= row.BuyLimit)
            {
                errcode = 2;
            }
            else if (costs.Where((sub, i) => Holding(0, sub) < (long)row.Price[i]).Any())
            {
                errcode = 1;
            }
            Console.WriteLine("game: user {0} buys shop row {1}: errcode {2}", player.UserId, shopId, errcode);
            if (errcode != 0)
            {
                Send(new CLPFDfdL_ShopBuyAck { errcode = errcode });
                return;
            }
            for (int i = 0; i < costs.Length; i++)
            {
                Change(0, costs[i], -(long)row.Price[i]);
            }
            TShConfig content = TShConfigHelper.DataMap[row.ShopId];
            Change(content.ItemId, content.ItemSubId, content.Counts);
            player.ShopBought[shopId] = player.ShopBought.GetValueOrDefault(shopId) + 1;
            TodayBought()[shopId] = TodayBought().GetValueOrDefault(shopId) + 1;
            Send(new CLPFDfdL_ShopBuyAck
            {
                item_len = 1,
                items = new[] { new CLPFDfdL_ItemInfo { item_id = content.ItemId, item_sub_id = content.ItemSubId, item_count = content.Counts } },
            });
        }

        // The resource (sub id of item 0) a price is paid in; 0 for money and what this stand-in does not take.
        static int ResourceOfCost(int costType)
        {
            switch ((EnumCostType)costType)
            {
                case EnumCostType.Diamond:
                    return 1;
                case EnumCostType.Gold:
                    return 2;
                default:
                    return 0;
            }
        }

        // Real money goes to the billing service, and there is none here: a shop row sold for money is answered unpaid (1)
        // and nothing is given; any other content is refused (-1).
        void Recharge(CLPFDfdL_RechargeReq req)
        {
            TSViewConfig row = TSViewConfigHelper.DataMap.Values.FirstOrDefault(r => r.ShopId == req.content_id);
            bool forMoney = req.content_type == 1 && row != null && (int)row.CostType[0] == (int)EnumCostType.RMB;
            Console.WriteLine("game: user {0} recharge for shop content {1} (pay mode {2}): {3}", player.UserId, req.content_id, req.pay_mode,
                forMoney ? string.Format("{0} fen, unpaid (no billing service)", row.Price[0]) : "not sold for money");
            Send(new CLPFDfdL_RechargeAck { errcode = (sbyte)(forMoney ? 1 : -1), pay_envir = "" });
        }

        // The next row of the forge table after the record's level: its DiamondNeed (ForgeHammerUI checks it against the
        // gold) and ItemNeed are needed. Refused when the level is not the record's or the last (-1), the gold is short (2)
        // or an item is (3). A row with a rate succeeds with that chance (%); a failure (1) costs the gold, the items come back.
        void Forge(CLFMChojiDishu_GunForgeReq req)
        {
            TGopherGunForgeConfig next = NextForgeRow();
            int[][] needs = next == null ? null : next.ItemNeed.Select(n => n.Select(v => (int)v).ToArray()).ToArray();
            sbyte errcode = 0;
            if (next == null || req.curgunvalue != player.UnlockGun)
            {
                errcode = -1;
            }
            else if (player.Currency < next.DiamondNeed)
            {
                errcode = 2;
            }
            else if (needs.Any(n => Holding(n[0], n[1]) < n[2]))
            {
                errcode = 3;
            }
            else
            {
                Change(0, 2, -next.DiamondNeed);
                if (next.rate == 0 || Random.Shared.Next(100) < next.rate)
                {
                    foreach (int[] n in needs)
                    {
                        Change(n[0], n[1], -n[2]);
                    }
                    player.UnlockGun = next.GunValue;
                }
                else
                {
                    errcode = 1;
                }
            }
            Console.WriteLine("game: user {0} forges hammer {1} at {2}: errcode {3}, level {4}", player.UserId, req.gunid, req.curgunvalue, errcode, player.UnlockGun);
            int[] back = errcode == 1 && needs.Length > 0 ? needs[0] : new int[3];
            Send(new CLFMChojiDishu_GunForgeAck
            {
                errcode = errcode,
                max_gun_value = (int)player.UnlockGun,
                crystal_id = back[0],
                crystal_sub_id = back[1],
                crystal_count = back[2],
            });
        }

        // The gold the hammer level yielded since the last harvest: its row's CoinGet every 5 s. Index 1 asks, 2 harvests.
        void Golden(sbyte index)
        {
            TGopherGunForgeConfig row = TGopherGunForgeHelper.DataMap.Values.FirstOrDefault(f => f.GunValue == player.UnlockGun);
            long periods = (long)((DateTime.UtcNow - player.GoldenFrom).TotalSeconds / GoldenSeconds);
            long golden = row == null ? 0 : periods * row.CoinGet;
            long got = 0;
            if (index == 2)
            {
                player.GoldenFrom = player.GoldenFrom.AddSeconds(periods * GoldenSeconds);
                Change(0, 2, golden);
                got = golden;
                golden = 0;
            }
            Send(new CLFMChojiDishu_GunGoldenAck { index = index, golden = golden, getgolden = got });
        }

        // The forge table's row after the record's level, or null at the last (or an unknown) level.
        TGopherGunForgeConfig NextForgeRow()
        {
            List<TGopherGunForgeConfig> rows = TGopherGunForgeHelper.DataMap.Values.OrderBy(f => f.Id).ToList();
            int at = rows.FindIndex(f => f.GunValue == player.UnlockGun);
            return at >= 0 && at + 1 < rows.Count ? rows[at + 1] : null;
        }

        // What the record holds of an item; item 0 sub 1 is the diamonds, sub 2 the gold.
        long Holding(int itemId, int subId)
        {
            if (itemId == 0 && subId == 1)
            {
                return player.Diamond;
            }
            if (itemId == 0 && subId == 2)
            {
                return player.Currency;
            }
            CLPFDfdL_ItemInfo item = player.Items.Find(i => i.item_id == itemId && i.item_sub_id == subId);
            return item == null ? 0 : item.item_count;
        }

        // Changes what the record holds of an item and tells the client the new value: the diamonds and the gold with a
        // resources notice (its type is their sub id, as ClientPBResponser reads it), the others with an item count notice.
        void Change(int itemId, int subId, long delta)
        {
            if (delta == 0)
            {
                return;
            }
            long value = Holding(itemId, subId) + delta;
            if (itemId == 0 && (subId == 1 || subId == 2))
            {
                if (subId == 1)
                {
                    player.Diamond = value;
                }
                else
                {
                    player.Currency = value;
                }
                Send(new CLPFDfdL_ResChangedNtf { res_type = (sbyte)subId, res_value = value, res_delta = delta });
                return;
            }
            player.Items.RemoveAll(i => i.item_id == itemId && i.item_sub_id == subId);
            var info = new CLPFDfdL_ItemInfo { item_id = itemId, item_sub_id = subId, item_count = value };
            if (value > 0)
            {
                player.Items.Add(info);
            }
            Send(new CLPFDfdL_ItemCountChangeNtf { item_len = 1, items = new[] { info } });
        }
    }
}
