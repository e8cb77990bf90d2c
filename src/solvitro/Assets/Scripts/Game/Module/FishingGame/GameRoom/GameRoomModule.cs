/*
 * Keeps the client's view of a room in step with the server: the bonus pool, gun forging, match
 * rankings, room head counts, and entering or leaving a site. OnLoad registers private handlers on
 * the shared message center, and OnRelease removes the same set. Outgoing requests go through the
 * NetWorkcCon singleton. Each reply lands in a handler that updates the player or caches the
 * payload, then re-broadcasts a CLIENT_ or ROOM_ message so UI code can read the cached data
 * through the public getters. Match ranks are cached per match type for 60 seconds, and MatchType
 * must stay set until the reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DRAROZA;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The listener lists in OnLoad and OnRelease must stay paired. Otherwise a released module would
/// stay subscribed on the singleton message center.
/// </summary>
public class GameRoomModule : BaseMsgModule
{
    /// <summary>
    /// Holds the reward from the last successful bonus wheel reply. It is null until the first
    /// success, and a failed reply leaves it unchanged.
    /// </summary>
    private ItemInfo bonusItem;

    public GameRoomModule()
    {
        this.AutoRegister = true;
    }

    protected override void OnLoad()
    {
        SingInstance<MsgCenter>.Instance.AddListener("NET_FORGE", forgeData);
        SingInstance<MsgCenter>.Instance.AddListener("NET_GOLDEN", gunGolden);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MATCHRANK", matchRankData);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ENTERSERVER_NTF", enterServerNtf);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BONUSWHEEL_ACK", bonusWheelAck);

        // Diamonds and items are the two inputs to CheckGunForgeCondition, so a change to either
        // re-runs it.
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_DIAMOND_CHANGED", onCheckForgeCondition);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_ITEM_CHANGED", onCheckForgeCondition);

        SingInstance<MsgCenter>.Instance.AddListener("NET_ROOM_USERCOUNT_SUMMARY_ACK", roomUserCountSummaryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ROOM_USERCOUNT_DETAIL_ACK", roomUserCountDetailAck);

        SingInstance<MsgCenter>.Instance.AddListener("NET_ENTERSITE_ACK", enterSiteAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_EXITSITE_ACK", exitSiteAck);
    }

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_FORGE", forgeData);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_GOLDEN", gunGolden);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MATCHRANK", matchRankData);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ENTERSERVER_NTF", enterServerNtf);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BONUSWHEEL_ACK", bonusWheelAck);

        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_DIAMOND_CHANGED", onCheckForgeCondition);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_ITEM_CHANGED", onCheckForgeCondition);

        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ROOM_USERCOUNT_SUMMARY_ACK", roomUserCountSummaryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ROOM_USERCOUNT_DETAIL_ACK", roomUserCountDetailAck);

        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ENTERSITE_ACK", enterSiteAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_EXITSITE_ACK", exitSiteAck);
    }

    /// <summary>
    /// These values are seeded by the enter-server notice and changed through BonusPoolChange.
    /// </summary>
    public long BonusPoolGold { get; set; }
    public int BonusCountFish { get; set; }

    /// <summary>
    /// Seeds the gun and hit-rate state and the pool from the entry notice. The pool is written
    /// directly, so no ROOM_BONUS_POOL_CHANGED is sent here.
    /// </summary>
    private void enterServerNtf(Msg msg)
    {
        Debug.LogError("登录捕地鼠服务器");
        CLFMChojiDishu_EnterServerNtf pret = msg.Content as CLFMChojiDishu_EnterServerNtf;
        SingleLeon<GameMainController>.Instance.Player.SetUnLockGun(pret.max_gun_value);
        SingleLeon<GameMainController>.Instance.Player.SwitchGun(pret.gun_id);
        SingleLeon<GameMainController>.Instance.Player.SetMultipleHitRate(pret.multiple_hit);
        BonusPoolGold = pret.bonus_pool;
        BonusCountFish = pret.bonus_count;
    }

    /// <summary>
    /// Broadcasts only on a real change. Calling with (500, 3) twice sends one message, and (500,
    /// 4) afterwards sends another.
    /// </summary>
    public void BonusPoolChange(long gold, int fishCount)
    {
        if (this.BonusPoolGold != gold || this.BonusCountFish != fishCount)
        {
            this.BonusPoolGold = gold;
            this.BonusCountFish = fishCount;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BONUS_POOL_CHANGED", this);
        }
    }

    private void bonusWheelAck(Msg msg)
    {
        var ack = msg.Content as CLFRChojiDishu_BonusWheelAck;
        sbyte errCode = ack.errcode;
        switch (errCode)
        {
            // An errcode of 0 means success; any other code only shows the server hint.
            case 0:
                var itemInfo = ack.item;
                bonusItem = new ItemInfo(itemInfo.item_id, itemInfo.item_sub_id, itemInfo.item_count);
                // Item id 0 is a currency. Sub id 1 adds diamonds and sub id 2 adds currency,
                // while other sub ids are only recorded in bonusItem.
                if (itemInfo.item_id == 0)
                {
                    var player = SingleLeon<GameMainController>.Instance.Player;
                    if (itemInfo.item_sub_id == 1)
                    {
                        player.DeltaDiamond(itemInfo.item_count, 0);
                    }
                    else if (itemInfo.item_sub_id == 2)
                    {
                        player.DeltaCurrency(itemInfo.item_count, 0);
                    }

                    Debug.LogError("金币变化" + itemInfo.item_count);
                }

                // A won wheel empties the pool. This broadcasts only if the pool was not already
                // (0, 0).
                BonusPoolChange(0, 0);
                // Sent after bonusItem is set, so listeners that call GetBonusItem see the new
                // reward.
                SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BONUS_WHEEL_ACK", this);
                break;
            default:
                SingleLeon<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                break;
        }
    }

    public ItemInfo GetBonusItem()
    {
        return bonusItem;
    }

    /// <summary>
    /// Holds the errcode of the last forge reply, whichever branch handled it.
    /// </summary>
    public int ForgeErrcode { get; private set; }
    /// <summary>
    /// Filled lazily from the forge table on the first CheckGunForgeCondition call. The code treats
    /// its last element as the top tier.
    /// </summary>
    public List<TGopherGunForgeConfig> allForgeDataList;

    public void SendForge(sbyte useCrystal, int gunvalue, int gunid)
    {
        // The reply arrives through NET_FORGE at forgeData.
        SingleLeon<NetWorkcCon>.Instance.SendGunForgeReq(useCrystal, gunvalue, gunid);
    }

    public void SendReqGolden(int index)
    {
        SingleLeon<NetWorkcCon>.Instance.SendReqGolden(index);
    }

    private void gunGolden(Msg msg)
    {
        CLFMChojiDishu_GunGoldenAck pret = msg.Content as CLFMChojiDishu_GunGoldenAck;

        // Passes the server reply on unchanged as the message payload.
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_PLAYER_FORGEGETCOIN", this, pret);
    }

    private void forgeData(Msg msg)
    {
        CLFMChojiDishu_GunForgeAck pret = msg.Content as CLFMChojiDishu_GunForgeAck;

        Debug.Log("On Forge Data>>>>> ");
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        ForgeErrcode = pret.errcode;
        string str = string.Empty;

        // A code of 0 raises the unlock ceiling. A code of 1 is a failed forge that may refund
        // crystals. Any other code shows the server hint.
        switch (pret.errcode)
        {
            case 0:
                player.SetUnLockGun(pret.max_gun_value);
                break;
            case 1:
                var cfg = TGameItemHelper.GetRow(pret.crystal_id, pret.crystal_sub_id);
                if (pret.crystal_count > 0)
                {
                    str = string.Format($"锻造失败,返还{cfg.Name}*{pret.crystal_count}");
                }
                break;
            default:
                SingleLeon<GameMainController>.Instance.CreateHintMsgByResponseProtocol(pret);
                break;
        }

        // CLIENT_PLAYER_FORGE is sent for every outcome, with the code in the dictionary, so
        // listeners branch on "errcode".
        Dictionary<string, object> dic = new Dictionary<string, object>
        {
            { "errcode", pret.errcode }
        };
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_PLAYER_FORGE", this, null, dic);
    }

    /// <summary>
    /// Sets the forge red-dot flags for the hall and the fishing view. The current tier is the one
    /// whose GunValue equals the player's unlocked gun. At the top tier both flags are false.
    /// </summary>
    public void CheckGunForgeCondition()
    {
        bool hallHint = false;
        bool fishingHint = false;

        if (ReferenceEquals(allForgeDataList, null))
        {
            allForgeDataList = TGopherGunForgeHelper.DataMap.Values.ToList();
        }
        var player = SingleLeon<GameMainController>.Instance.Player;
        TGopherGunForgeConfig curForgeData = allForgeDataList.Find(a => a.GunValue == player.UnLockGun);
        TGopherGunForgeConfig nextForgeData = allForgeDataList.Last();
        if (curForgeData.Id >= nextForgeData.Id)
        {
            hallHint = false;
            fishingHint = false;
        }
        else
        {
            // The next tier is looked up as current Id + 1, so tier ids are expected to run in
            // order without gaps.
            nextForgeData = allForgeDataList.Find(a => a.Id == curForgeData.Id + 1);
            // A zero UpgradeJudge means a diamond-only upgrade, which lights only the fishing
            // hint. For example, with DiamondNeed 200, a player holding 150 diamonds gets false
            // and one holding 200 gets true.
            if (nextForgeData.UpgradeJudge == 0)
            {
                hallHint = false;
                if (player.Diamond < nextForgeData.DiamondNeed)
                {
                    fishingHint = false;
                }
                else
                {
                    fishingHint = true;
                }
            }
            else
            {
                // Each ItemNeed entry is [itemId, subId, count], and every entry must be covered.
                // Holding 4 of a required 5 stops the loop with false. An empty ItemNeed leaves
                // the flag true.
                bool priEnough = true;
                foreach (JToken item in nextForgeData.ItemNeed)
                {
                    ItemInfo itemInfo = new ItemInfo((int) item[0], (int) item[1], (long) item[2]);
                    ItemInfo info = player.GetItem(itemInfo.ItemID, itemInfo.ItemSubID);
                    if (!ReferenceEquals(info, null) && info.ItemCount >= itemInfo.ItemCount)
                    {
                        priEnough = true;
                    }
                    else
                    {
                        priEnough = false;
                        break;
                    }
                }

                hallHint = priEnough;
                fishingHint = priEnough;
            }
        }
        Dictionary<string, object> dic = new Dictionary<string, object>
        {
            { "hall", hallHint },
            { "fish", fishingHint }
        };
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REDDOT_FORGE_REFRESH", this, null, dic);
    }

    private void onCheckForgeCondition(Msg msg)
    {
        CheckGunForgeCondition();
    }

    /// <summary>
    /// Reopens the panel from cache when data for MatchType exists and the last reply is under 60
    /// seconds old. For example, a reply 45 seconds ago uses the cache, while 60 or more seconds
    /// sends a new request.
    /// </summary>
    public void SendMatchRank()
    {
        //如果信息没有获取过，就获取
        if (matchRankInfoDic.ContainsKey(MatchType) && lastRankReqTime.ContainsKey(MatchType) &&
            checkRequireTime(MatchType))
        {
            openMatchUI();
        }
        else
        {
            SingleLeon<NetWorkcCon>.Instance.SendMatchRankReq((int) MatchType);
        }
    }

    /// <summary>
    /// Maps each match type to the rank section array of its latest reply.
    /// </summary>
    public Dictionary<EnumFishingMatchType, CLFMChojiDishu_atchRankInfo[]> matchRankInfoDic =
        new Dictionary<EnumFishingMatchType, CLFMChojiDishu_atchRankInfo[]>();

    /// <summary>
    /// Must be set before SendMatchRank. The reply handler files data under the current value, not
    /// a type taken from the reply.
    /// </summary>
    public EnumFishingMatchType MatchType;
    public int FreeMyDayIntegral;
    public int FreeMyDayRank;
    public int RewardMyDayIntegral;
    public int RewardMyDayRank;
    public int RewardMyWeekIntegral;
    public int TopWeekUserId;
    public string TopWeekNickname;
    public int TopWeekIntegral;
    /// <summary>
    /// Sets how long, in seconds, a cached rank reply counts as fresh.
    /// </summary>
    private int intervalTimeSeconds = 60;
    private Dictionary<EnumFishingMatchType, DateTime> lastRankReqTime = new Dictionary<EnumFishingMatchType, DateTime>();

    public CLFMChojiDishu_atchRankInfo[] GetMatchRankInfo()
    {
        // The dictionary indexer throws if no reply has yet been stored for the current MatchType.
        return matchRankInfoDic[MatchType];
    }

    private bool checkRequireTime(EnumFishingMatchType rankType)
    {
        var span = DateTime.Now - lastRankReqTime[rankType];
        // Returns true while the cache is still fresh, meaning less than intervalTimeSeconds have
        // passed since the last reply.
        return span.TotalSeconds >= intervalTimeSeconds ? false : true;
    }

    private void matchRankData(Msg msg)
    {
        CLFMChojiDishu_MatchRankAck pret = msg.Content as CLFMChojiDishu_MatchRankAck;
        // A free match stores only the daily values. A reward match also stores the weekly values
        // and the weekly top player. Other types keep only the rank array.
        switch (MatchType)
        {
            case EnumFishingMatchType.FreeMatch:
                FreeMyDayIntegral = pret.my_day_integral;
                FreeMyDayRank = pret.my_day_rank;
                break;
            case EnumFishingMatchType.RewardMatch:
                RewardMyDayIntegral = pret.my_day_integral;
                RewardMyDayRank = pret.my_day_rank;
                RewardMyWeekIntegral = pret.my_week_integral;
                TopWeekIntegral = pret.top_week_integral;
                TopWeekNickname = pret.top_week_nickname;
                TopWeekUserId = pret.top_week_user_id;
                break;
            default:
                break;
        }
        matchRankInfoDic[MatchType] = pret.rank_section_array;
        // The timestamp is taken on arrival of the reply, and it starts the 60-second reuse window
        // in SendMatchRank.
        lastRankReqTime[MatchType] = DateTime.Now;
        openMatchUI();
    }

    private void openMatchUI()
    {
        // Match types other than these two open no panel.
        switch (MatchType)
        {
            case EnumFishingMatchType.FreeMatch:
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.FreeMatchUI);
                break;
            case EnumFishingMatchType.RewardMatch:
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.RewardMatchUI);
                break;
        }
    }

    #region 场景人数

    public void SendRoomUserCountSummaryReq()
    {
        // The reply is cached by roomUserCountSummaryAck.
        SingleLeon<NetWorkcCon>.Instance.SendRoomUserCountSummaryReq();
    }

    public void SendRoomUserCountDetailReq(int configId, int startId, int count)
    {
        // The reply is cached by roomUserCountDetailAck. Only the latest detail page is kept.
        SingleLeon<NetWorkcCon>.Instance.SendRoomUserCountDetailReq(configId, startId, count);
    }

    /// <summary>
    /// Stays null until the first summary reply; each later reply replaces the whole array.
    /// </summary>
    private CLFMChojiDishu_RoomUserCountInfo[] roomUserCountInfo;
    private sbyte[] curRoomUserCountDetailInfo;

    public CLFMChojiDishu_RoomUserCountInfo[] GetRoomUserSummary()
    {
        return roomUserCountInfo;
    }

    public sbyte[] GetRoomUserDetail()
    {
        return curRoomUserCountDetailInfo;
    }

    private void roomUserCountSummaryAck(Msg msg)
    {
        CLFMChojiDishu_RoomUserCountSummaryAck pret = msg.Content as CLFMChojiDishu_RoomUserCountSummaryAck;
        // The array is cached before the broadcast, so listeners that call GetRoomUserSummary get
        // the new data.
        roomUserCountInfo = pret.info_array;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ROOM_USERCOUNT_SUMMARY_ACK", this);
    }

    private void roomUserCountDetailAck(Msg msg)
    {
        CLFMChojiDishu_RoomUserCountDetailAck pret = msg.Content as CLFMChojiDishu_RoomUserCountDetailAck;
        // Replaces the previous page, so a reply to an older request overwrites a newer one if it
        // arrives later.
        curRoomUserCountDetailInfo = pret.amount_array;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ROOM_USERCOUNT_DETAIL_ACK", this);
    }


    #endregion

    #region 游戏场景

    private void enterSiteAck(Msg msg)
    {
        CLFMChojiDishu_EnterSiteAck ack = msg.Content as CLFMChojiDishu_EnterSiteAck;
        sbyte errcode = ack.errcode;
        switch (errcode)
        {
            case 0:
                // Site, room and seat come from extra fields attached to the message, not from the
                // ack body. Only a fishing site leads on to the fishing-game entry request.
                EnumSiteType siteId = (EnumSiteType)msg["SiteId"];
                int room_id = (int)msg["RoomId"];
                int seat_id = (int)msg["SeatId"];
                switch (siteId)
                {
                    case EnumSiteType.None:
                        break;
                    case EnumSiteType.Fishing:
                        SingleLeon<NetWorkcCon>.Instance.SendEnterFishingGameReq(GameDefine.RoomConfigID, room_id, seat_id);
                        break;
                    default:
                        break;
                }
                break;
            default:
                SingleLeon<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }

    private void exitSiteAck(Msg msg)
    {
        CLFMChojiDishu_xitSiteAck ack = msg.Content as CLFMChojiDishu_xitSiteAck;
        // Reason is parsed from its text form. A value of 1 returns before the errcode is read, so
        // no hint is shown for it.
        int reason = int.Parse(msg["Reason"].ToString());
        if (reason == 1)
        {//切换场景不处理
            return;
        }
        sbyte errcode = ack.errcode;
        switch (errcode)
        {
            case 0:
                EnumSiteType siteId = (EnumSiteType)msg["SiteId"];
                switch (siteId)
                {
                    case EnumSiteType.None:
                        break;

                    case EnumSiteType.Fishing:
                        // Leaving a fishing site shows the loading panel back to the hall and main
                        // scene. It then sends a QuitGame access request through the login module.
                        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.LoadingGameUI, true, UIKeyManager.GreatHallUI, EnumSceneType.MainScene);
                        SingInstance<MsgModlManager>.Instance.Get<LoginAcountModule>().AccessServiceReq(1, EnumAccessServiceType.QuitGame);
                        break;
                    default:
                        break;
                }
                break;
            default:
                SingleLeon<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }

    #endregion

}
