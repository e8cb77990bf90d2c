/*
 * Holds the logged-in player's state. It is built once from the login ack, together with the
 * login-package rewards from TGame row 1. Setters store the new value and most of them publish a
 * MsgCenter event whose arguments dictionary is built by send from key/value pairs. Currency and
 * diamond events carry the old value, new value, delta and reason. Items are kept in ItemList;
 * hammers are items with ItemID 3, and every hammer the player owns shares the single UnLockGun
 * value.
 */
using System.Collections.Generic;
using DRAROZA;
using Newtonsoft.Json.Linq;

// 当前登录的玩家：登录应答填入，平台通知更新；变化时发 CLIENT_PLAYER_* 事件给界面
public class GamePlayer
{
    // 锤子也是道具：ItemID 为 GunItemId，ItemSubID 为锤子 Id(TGopherGun)
    private const int GunItemId = 3;

    /// <summary>
    /// A backing field lets the GuildId setter compare values and send an event only on a real
    /// change.
    /// </summary>
    private int guildId;

    public int UserID { get; private set; }
    public string NickName { get; private set; }
    public int Head { get; private set; }
    public string Phone { get; set; }
    public int Level { get; private set; }
    public long LevelExp { get; private set; }
    public int VIPLevel { get; private set; }
    public long Currency { get; private set; }
    public long Diamond { get; private set; }
    public long Integral { get; private set; }
    public long UnLockGun { get; private set; }
    public int GunId { get; private set; }
    public int MultipleHit { get; private set; }
    public long LaserGunEnergy { get; private set; }
    public int IsChangeName { get; private set; }
    /// <summary>
    /// SetItemCount adds entries or updates their counts; no member here removes an entry.
    /// </summary>
    public List<ItemInfo> ItemList { get; private set; }

    public int FetchedFirstPackage { get; set; }
    public int FinishFirstRecharge { get; set; }
    public int HasUnReadMail { get; set; }
    public uint MonthCardExpireTime { get; set; }
    public int MonthCardHasFetched { get; set; }
    public int ReliefFinishCount { get; set; }
    public int RankRewardGold { get; set; }
    public int RankRewardWarhead { get; set; }
    public int BankPasswordFlag { get; set; }
    // 还在进行中的上一局所在的游戏服；没有时为 null
    public string RunningGameServer { get; set; }
    // 登录礼包的奖励(TGame 的 FirstPackage)
    public List<ItemInfo> FirtAwardGoods { get; private set; }

    public GamePlayer(CLGTDishuBt_LoginAck ack)
    {
        UserID = ack.user_id;
        NickName = ack.nickname;
        Head = ack.head;
        Phone = ack.phone;
        Level = ack.level;
        LevelExp = ack.level_exp;
        VIPLevel = ack.vip_level;
        Currency = ack.currency;
        Diamond = ack.diamond;
        Integral = ack.integral;
        guildId = ack.guild_id;
        UnLockGun = ack.unlock_gun;
        GunId = ack.gun_id;
        MultipleHit = ack.multiple_hit;
        LaserGunEnergy = ack.laser_energy;
        FetchedFirstPackage = ack.fetched_first_package;
        FinishFirstRecharge = ack.finish_first_recharge;
        IsChangeName = ack.is_change_name;
        HasUnReadMail = ack.has_unread_mail;
        ItemList = new List<ItemInfo>();
        FirtAwardGoods = new List<ItemInfo>();
        // Each FirstPackage entry is read as [itemId, subId, count], so [2, 1, 500] becomes
        // ItemInfo(2, 1, 500).
        foreach (JToken reward in TGameHelper.GetRow(1).FirstPackage)
        {
            FirtAwardGoods.Add(new ItemInfo((int)reward[0], (int)reward[1], (long)reward[2]));
        }
        // A login ack without items leaves the list empty rather than null.
        if (ack.items != null)
        {
            foreach (CLPFDfdL_ItemInfo item in ack.items)
            {
                ItemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
            }
        }
    }

    public long integral
    {
        get { return Integral; }
    }

    public int GuildId
    {
        get { return guildId; }
        set
        {
            // Setting the same guild id sends no event.
            if (guildId != value)
            {
                guildId = value;
                send("CLIENT_PLAYER_GUILDID", null, "NewValue", value);
            }
        }
    }

    #region 金币 钻石 积分

    // reason 为 EnumPlayerDiamondChanged：Deal(交易、下注)时房间里自己的座位也跟着变；Reward(打中的奖励)由金币特效加到座位上
    public void DeltaCurrency(long delta, int reason = (int)EnumPlayerDiamondChanged.Reward)
    {
        // Delta goes through SetCurrency, so Currency 1000 with a delta of -200 stores 800 and
        // sends OldValue 1000, NewValue 800 and Delta -200.
        SetCurrency(Currency + delta, reason);
    }

    public void SetCurrency(long value, int reason = (int)EnumPlayerDiamondChanged.Reward)
    {
        long old = Currency;
        Currency = value;
        // The event is sent even when the value is unchanged, with Delta 0.
        sendChanged("CLIENT_PLAYER_CURRENCY_CHANGED", old, value, reason);
    }

    public void DeltaDiamond(long delta, int reason = (int)EnumPlayerDiamondChanged.Reward)
    {
        SetDiamond(Diamond + delta, reason);
    }

    public void SetDiamond(long value, int reason = (int)EnumPlayerDiamondChanged.Reward)
    {
        long old = Diamond;
        Diamond = value;
        sendChanged("CLIENT_PLAYER_DIAMOND_CHANGED", old, value, reason);
    }

    public void SetIntegral(long value)
    {
        long old = Integral;
        Integral = value;
        // Integral changes always report reason 0.
        sendChanged("CLIENT_PLAYER_INTEGRAL_CHANGED", old, value, 0);
    }

    #endregion

    #region 道具和锤子

    // 没有这个道具时为 null
    public ItemInfo GetItem(int itemId, int itemSubId)
    {
        // A linear search that returns the first entry matching both ids.
        return ItemList.Find(a => a.ItemID == itemId && a.ItemSubID == itemSubId);
    }

    // 设置道具数量(用完的留着，数量为 0：房间的道具按钮显示 0)，发 CLIENT_PLAYER_ITEM_CHANGED(内容为道具配置)
    public void SetItemCount(int itemId, int itemSubId, long count)
    {
        ItemInfo item = GetItem(itemId, itemSubId);
        if (item == null)
        {
            // A new entry is appended for an unknown item. The event is sent even when the count
            // is unchanged, and it carries the item's config row, not the count.
            ItemList.Add(new ItemInfo(itemId, itemSubId, count));
        }
        else
        {
            item.ItemCount = count;
        }
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_PLAYER_ITEM_CHANGED", this, TGameItemHelper.GetRow(itemId, itemSubId));
    }

    // 是否拥有这把锤子：正在用的，或道具里有
    public bool CheckItemsHasGun(int gunId)
    {
        // An item entry counts as owned even with count 0, because SetItemCount keeps entries
        // whose count has dropped to 0.
        return gunId == GunId || GetItem(GunItemId, gunId) != null;
    }

    // 锤子的炮倍：拥有的锤子为已解锁的最大炮倍，没有为 0
    public long GetPlayerGunVal(int gunId)
    {
        // With UnLockGun at 500, every owned hammer returns 500 and any other hammer returns 0.
        return CheckItemsHasGun(gunId) ? UnLockGun : 0;
    }

    public void SwitchGun(int gunId)
    {
        // Switching hammers sends no event, and it does not add the hammer to ItemList.
        GunId = gunId;
    }

    // 解锁了更高的炮倍；delta 为解锁得到的金币(房间里飘金币)
    public void SetUnLockGun(long maxGunValue, long delta = 0)
    {
        // An unchanged value sends no event, so the delta of a call that repeats the current value
        // is dropped.
        if (UnLockGun != maxGunValue)
        {
            UnLockGun = maxGunValue;
            send("CLIENT_PLAYER_UNLOCKGUN_CHANGED", null, "NewValue", maxGunValue, "Delta", delta);
        }
    }

    public void SetMultipleHitRate(int multipleHit)
    {
        MultipleHit = multipleHit;
        // The room events here carry no content or arguments; listeners read the new value from
        // the player's properties.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_MULTIPLE_HIT_CHANGE", this);
    }

    #endregion

    #region 能量

    public void SetLaserEnergy(long energy)
    {
        LaserGunEnergy = energy;
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_LASER_ENERGY_CHANGE", this);
    }

    public void DeltaLaserEnergy(long delta)
    {
        SetLaserEnergy(LaserGunEnergy + delta);
    }

    #endregion

    #region 资料 等级 VIP

    public void SetNickName(string nickName)
    {
        NickName = nickName;
        // Renaming also marks IsChangeName as 1.
        IsChangeName = 1;
        send("CLIENT_PLAYER_NICKNAME", null, "NewValue", nickName);
    }

    public void SetNewHead(int head)
    {
        Head = head;
        send("CLIENT_PLAYER_HEADID", null, "NewValue", head);
    }

    public void SetLevel(int level, long levelExp)
    {
        Level = level;
        LevelExp = levelExp;
    }

    public void SetVipLevel(int vipLevel)
    {
        // The event is always sent, and VIPLevelChange tells listeners whether the level actually
        // differed.
        bool changed = VIPLevel != vipLevel;
        VIPLevel = vipLevel;
        send("CLIENT_PLAYER_VIPLEVEL", null, "VIPLevelChange", changed, "VIPLevel", vipLevel);
    }

    #endregion

    // 房间里别的玩家打中了地鼠
    public void OnOtherHit(RoomPlayer player, ObjDemo fish)
    {
        send("CLIENT_ONOTHERHIT_SHOW", null, "player", player, "fish", fish);
    }

    private void sendChanged(string id, long oldValue, long newValue, int reason)
    {
        send(id, null, "OldValue", oldValue, "NewValue", newValue, "Delta", newValue - oldValue, "Reason", reason);
    }

    // 参数按 键, 值, 键, 值 … 放进字典
    private void send(string id, object content, params object[] pairs)
    {
        Dictionary<string, object> args = new Dictionary<string, object>();
        // Pairs must come as string key then value, in an even count. An odd count throws at
        // pairs[i + 1] and a non-string key fails the cast. When a key repeats, its last value
        // wins.
        for (int i = 0; i < pairs.Length; i += 2)
        {
            args[(string)pairs[i]] = pairs[i + 1];
        }
        SingInstance<MsgCenter>.Instance.SendMsg(id, this, content, args);
    }
}
