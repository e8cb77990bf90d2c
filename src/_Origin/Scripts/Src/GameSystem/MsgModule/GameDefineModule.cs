/*
 * Client-side feature module that connects UI code to the network layer for shop, sign-in,
 * ranking, mail, guild, tasks, recharge offers, investments, account binding, bank and agent
 * features. Public Send/Req methods forward a request to NetWorkcCon or open the payment panel.
 * Private handlers, subscribed in OnLoad, receive the matching server acknowledgements from
 * MsgCenter. Each handler casts msg.Content to its acknowledgement type and, in most cases, takes
 * the success path on errcode 0. On that path it updates state cached in this object or on the
 * GamePlayer from GameMainController, passes rewards to NormalModule.SetItemData and broadcasts a
 * CLIENT_* message so the UI reads the cache through the Get/Check methods. Those getters return
 * null or stale data until the matching query reply has arrived, and several handlers read request
 * context such as ids, pages or passwords back from msg by key, so the Msg must carry them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;
using Newtonsoft.Json.Linq;

public class GameDefineModule : BaseMsgModule
{

    public GameDefineModule()
    {
        AutoRegister = true;
    }

    /// <summary>
    /// Red-dot flag for the announcement. checkAnnouncement and onAnnouncementChangeNtf set it,
    /// showAnnouncement clears it after the panel opens, and GetAnnouncementHasNew reads it.
    /// </summary>
    private bool hasNewAnnouncement = false;

    /// <summary>
    /// Subscribes the module's acknowledgement and notification handlers to MsgCenter by message
    /// name. Each entry has a twin in OnRelease with the same name and method. A handler added to
    /// one list but not the other is either never removed on release or never subscribed.
    /// </summary>
    protected override void OnLoad()
    {
        SingInstance<MsgCenter>.Instance.AddListener("NET_SHOP_BUY", shopBuyData);
        SingInstance<MsgCenter>.Instance.AddListener("NET_SHOP_BUYCOUNT_QUERY", shopBuyCountQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ITEM_BUY_ACK", itemBuyAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_QUERY_SIGN", querySignData);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ACT_SIGN", actSignData);
        SingInstance<MsgCenter>.Instance.AddListener("NET_VIPWHEEL_QUERY", queryVipWheel);
        SingInstance<MsgCenter>.Instance.AddListener("NET_VIPWHEEL_ACT", actVipWheel);
        SingInstance<MsgCenter>.Instance.AddListener("NET_RANKINFO_ACK", onGetRankListAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_QUERY_ALL_MAIL", queryAllMailAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MAIL_CONTENT_ACK", mailBatchQueryContentAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MAIL_ACCESS_ACK", mailAccessAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MAIL_FETCH_ACK", mailFetchItemAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MAIL_REMOVE_ACK", mailRemoveAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MAIL_ARRIVE_NTF", onMailArriveNtf);
        SingInstance<MsgCenter>.Instance.AddListener("NET_GUILD_HANDLEJOIN_ACK", guildHandleJoinAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_GUILD_EXIT_ACK", guildExitAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_GUILD_MODIFYINFO_ACK", guildModifyInfoAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MONTHCARD_FETCH_ACK", monthCardFetchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_RECHARGEDAILY_QUERY_ACK", rechargeDailyQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_RELIEFGOLD_FETCH_ACK", reliefGoldFetchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_TASK_QUERY_ACK", taskQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_TASK_ACHIEVE_QUERY_ACK", taskAchieveQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_TASK_FETCH_ACK", taskFetchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_TASK_ACHIEVE_FETCH_ACK", taskAchieveFetchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_TASK_ACTIVE_FETCH_ACK", taskActiveFetchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MODIFYNICKNAME_ACK", modifyNickNameAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_SHAKENUMBER_QUERY_ACK", shakeNumberQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_SHAKENUMBER_ACT_ACK", shakeNumberActAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_SHAKENUMBER_FETCHREWARD_ACK", shakeNumberFetchRewardAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_SHAKENUMBER_FETCHBOX_ACK", shakeNumberFetchBoxAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ANNOUNCEMENT_CHANGE_NTF", onAnnouncementChangeNtf);
        SingInstance<MsgCenter>.Instance.AddListener("NET_WELFAREPIG_QUERY_ACK", onWelfarePigQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_WELFAREPIG_FETCHMATERIAL_ACK", onWelfarePigFetchMaterialAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_WELFAREPIG_BROKEN_ACK", onWelfarePigBrokenAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_WELFAREPIG_SEARCH_ACK", onWelfarePigSearchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_INVEST_GUN_QUERY_ACK", onInvestGunQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_INVEST_GUN_FETCH_ACK", onInvestGunFetchRewardAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_INVEST_COST_QUERY_ACK", onInvestCostQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_INVEST_COST_FETCH_ACK", onInvestCostFetchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_REALGOODS_ADD_QUERY_ACK", realGoodsQueryAddressAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_REALGOODS_CREATEORDER_ACK", realGoodsCreateOrderAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_REALGOODS_LOG_QUERY_ACK", realGoodsQueryExchangeLogAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_GUIDE_QUERY_ACK", onGuideDataQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_FIRST_PACKAGE_FETCH_ACK", onFirstPackageFetchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_CDKEY_FETCH_REWARD_ACK", onCdkeyFetchRewardAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ACCOUNT_BIND_STATE_ACK", onAccountBindStateAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ACCOUNT_PHONE_BIND_ACK", onAccountPhoneBindAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ACCOUNT_PHONE_CHANGE1_ACK", onAccountPhoneChange1Ack);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ACCOUNT_PHONE_CHANGE2_ACK", onAccountPhoneChange2Ack);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ACCOUNT_UNIFORM_BIND_ACK", onAccountUniformBindAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ACCOUNT_UNIFORM_UNBIND_ACK", onAccountUniformUnbindAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_PASSWORD_INIT_ACK", onBankPasswordInitAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_PASSWORD_VERIFY_ACK", onBankPasswordVerifyAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_PASSWORD_MODIFY_ACK", onBankPasswordModifyAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_PASSWORD_RESET_ACK", onBankPasswordResetAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_ITEM_QUERY_ACK", onBankItemQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_ITEM_STORE_ACK", onBankItemStoreAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_ITEM_FETCH_ACK", onBankItemFetchAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_ITEM_SEND_ACK", onBankItemSendAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BANK_ITEM_LOG_QUERY_ACK", onBankItemLogQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_PLAYER_NICKNAME_QUERY_ACK", onPlayerNickNameQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_AGENT_QUERY_INFO_ACK", onAgentQueryInfoAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_AGENT_QUERY_SUB_AMOUNT_ACK", onAgentQuerySubAmountAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_AGENT_QUERY_SUB_LIST_ACK", onAgentQuerySubListAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_AGENT_QUERY_USER_ACK", onAgentQueryUserAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_LAST_GAME_QUERY_ACK", onLastGameQueryAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_RANK_REWARD_FETCH_ACK", onRankRewardFetchAck);
    }

    /// <summary>
    /// Mirrors OnLoad pair for pair. It passes the same method groups, and delegates built from the
    /// same method on the same instance compare equal, so MsgCenter can match what it stored.
    /// </summary>
    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_SHOP_BUY", shopBuyData);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_SHOP_BUYCOUNT_QUERY", shopBuyCountQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ITEM_BUY_ACK", itemBuyAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_QUERY_SIGN", querySignData);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ACT_SIGN", actSignData);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_VIPWHEEL_QUERY", queryVipWheel);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_VIPWHEEL_ACT", actVipWheel);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_RANKINFO_ACK", onGetRankListAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_QUERY_ALL_MAIL", queryAllMailAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MAIL_CONTENT_ACK", mailBatchQueryContentAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MAIL_ACCESS_ACK", mailAccessAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MAIL_FETCH_ACK", mailFetchItemAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MAIL_REMOVE_ACK", mailRemoveAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MAIL_ARRIVE_NTF", onMailArriveNtf);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_GUILD_HANDLEJOIN_ACK", guildHandleJoinAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_GUILD_EXIT_ACK", guildExitAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_GUILD_MODIFYINFO_ACK", guildModifyInfoAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MONTHCARD_FETCH_ACK", monthCardFetchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_RECHARGEDAILY_QUERY_ACK", rechargeDailyQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_RELIEFGOLD_FETCH_ACK", reliefGoldFetchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_TASK_QUERY_ACK", taskQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_TASK_ACHIEVE_QUERY_ACK", taskAchieveQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_TASK_FETCH_ACK", taskFetchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_TASK_ACHIEVE_FETCH_ACK", taskAchieveFetchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_TASK_ACTIVE_FETCH_ACK", taskActiveFetchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MODIFYNICKNAME_ACK", modifyNickNameAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_SHAKENUMBER_QUERY_ACK", shakeNumberQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_SHAKENUMBER_ACT_ACK", shakeNumberActAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_SHAKENUMBER_FETCHREWARD_ACK", shakeNumberFetchRewardAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_SHAKENUMBER_FETCHBOX_ACK", shakeNumberFetchBoxAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ANNOUNCEMENT_CHANGE_NTF", onAnnouncementChangeNtf);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_WELFAREPIG_QUERY_ACK", onWelfarePigQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_WELFAREPIG_FETCHMATERIAL_ACK", onWelfarePigFetchMaterialAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_WELFAREPIG_BROKEN_ACK", onWelfarePigBrokenAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_WELFAREPIG_SEARCH_ACK", onWelfarePigSearchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_INVEST_GUN_QUERY_ACK", onInvestGunQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_INVEST_GUN_FETCH_ACK", onInvestGunFetchRewardAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_INVEST_COST_QUERY_ACK", onInvestCostQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_INVEST_COST_FETCH_ACK", onInvestCostFetchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_REALGOODS_ADD_QUERY_ACK", realGoodsQueryAddressAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_REALGOODS_CREATEORDER_ACK", realGoodsCreateOrderAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_REALGOODS_LOG_QUERY_ACK", realGoodsQueryExchangeLogAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_GUIDE_QUERY_ACK", onGuideDataQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_FIRST_PACKAGE_FETCH_ACK", onFirstPackageFetchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_CDKEY_FETCH_REWARD_ACK", onCdkeyFetchRewardAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ACCOUNT_BIND_STATE_ACK", onAccountBindStateAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ACCOUNT_PHONE_BIND_ACK", onAccountPhoneBindAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ACCOUNT_PHONE_CHANGE1_ACK", onAccountPhoneChange1Ack);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ACCOUNT_PHONE_CHANGE2_ACK", onAccountPhoneChange2Ack);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ACCOUNT_UNIFORM_BIND_ACK", onAccountUniformBindAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ACCOUNT_UNIFORM_UNBIND_ACK", onAccountUniformUnbindAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_PASSWORD_INIT_ACK", onBankPasswordInitAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_PASSWORD_VERIFY_ACK", onBankPasswordVerifyAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_PASSWORD_MODIFY_ACK", onBankPasswordModifyAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_PASSWORD_RESET_ACK", onBankPasswordResetAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_ITEM_QUERY_ACK", onBankItemQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_ITEM_STORE_ACK", onBankItemStoreAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_ITEM_FETCH_ACK", onBankItemFetchAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_ITEM_SEND_ACK", onBankItemSendAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BANK_ITEM_LOG_QUERY_ACK", onBankItemLogQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_PLAYER_NICKNAME_QUERY_ACK", onPlayerNickNameQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_AGENT_QUERY_INFO_ACK", onAgentQueryInfoAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_AGENT_QUERY_SUB_AMOUNT_ACK", onAgentQuerySubAmountAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_AGENT_QUERY_SUB_LIST_ACK", onAgentQuerySubListAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_AGENT_QUERY_USER_ACK", onAgentQueryUserAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_LAST_GAME_QUERY_ACK", onLastGameQueryAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_RANK_REWARD_FETCH_ACK", onRankRewardFetchAck);
    }

    #region 充值
    /// <summary>
    /// Forwards the three values unchanged and keeps no pending state for the purchase. The
    /// *BuySuccess methods further down update local state separately once payment succeeds.
    /// </summary>
    public void SendRechargeReq(int payMode, int shopId, int contentType)
    {
        SingleBratador<NetWorkcCon>.Instance.SendRechargeReq(payMode, shopId, contentType);
    }
    #endregion

    /// <summary>
    /// The reply comes back through onPlayerNickNameQueryAck, which passes on only the nickname.
    /// </summary>
    public void SendPlayerNicknameQueryReq(int userId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendPlayerNicknameQueryReq(userId);
    }

    /// <summary>
    /// On errcode 0 only the nickname string is broadcast as CLIENT_PLAYER_NICKNAME_QUERY_ACK, so
    /// listeners do not get the userId that was queried. Any other code shows the server hint and
    /// logs an error.
    /// </summary>
    void onPlayerNickNameQueryAck(Msg msg)
    {
        CLPFDfdL_PlayerNicknameQueryAck ack = msg.Content as CLPFDfdL_PlayerNicknameQueryAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_PLAYER_NICKNAME_QUERY_ACK", this, ack.nickname);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
            }
        }
    }

    #region 上局游戏
    public void SendLastGameQueryReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendLastGameQueryReq();
    }

    /// <summary>
    /// Only errcode 1 changes anything: it clears the player's RunningGameServer and broadcasts
    /// CLIENT_LAST_GAME_CLEAR. Code 0 and every other value leave the player untouched and send no
    /// message.
    /// </summary>
    void onLastGameQueryAck(Msg msg)
    {
        CLPFDfdL_LastGameQueryAck ack = msg.Content as CLPFDfdL_LastGameQueryAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)1)
        {
            SingleBratador<GameMainController>.Instance.Player.RunningGameServer = null;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_LAST_GAME_CLEAR", this);
        }
    }
    #endregion

    #region 公告
    /// <summary>
    /// Fetches the announcement with showAnnouncement as the callback, so the panel opens and the
    /// saved timestamp is updated. CheckAnnouncement refreshes the red dot without opening
    /// anything.
    /// </summary>
    public void SendAnnouncement()
    {
        SingleBratador<NetWorkcCon>.Instance.GetAnnouncement(showAnnouncement);
    }

    public void CheckAnnouncement()
    {
        SingleBratador<NetWorkcCon>.Instance.GetAnnouncement(checkAnnouncement);
    }

    public bool GetAnnouncementHasNew()
    {
        return hasNewAnnouncement;
    }

    /// <summary>
    /// Opens the announcement panel with the three strings, then saves time under
    /// AnnouncementCreateTime so a later checkAnnouncement with the same time string reports
    /// nothing new. The red-dot refresh is sent after the flag is cleared, so listeners read false.
    /// </summary>
    private void showAnnouncement(string title, string content, string time)
    {
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.WideLyCallUI, null, title, content, time);
        hasNewAnnouncement = false;
        PlayerPrefs.SetString("AnnouncementCreateTime", time);
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REDDOT_ANNOUNCEMENT_REFRESH", this);
    }

    /// <summary>
    /// Compares the announcement's time string with the one saved by showAnnouncement, using exact
    /// string equality. A missing key or any difference sets the flag, for example a saved value
    /// one second older than the received one. An identical string clears it, and the refresh
    /// message goes out in every branch.
    /// </summary>
    private void checkAnnouncement(string title, string content, string time)
    {
        if (PlayerPrefs.HasKey("AnnouncementCreateTime"))
        {
            string oldTime = PlayerPrefs.GetString("AnnouncementCreateTime");
            if (string.Equals(oldTime, time))
            {
                hasNewAnnouncement = false;
            }
            else
            {
                hasNewAnnouncement = true;
            }
        }
        else
        {
            hasNewAnnouncement = true;
        }
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REDDOT_ANNOUNCEMENT_REFRESH", this);
    }

    /// <summary>
    /// A server push only raises the flag; it neither fetches the new text nor touches PlayerPrefs.
    /// The flag therefore stays set until showAnnouncement stores the new time.
    /// </summary>
    private void onAnnouncementChangeNtf(Msg msg)
    {
        hasNewAnnouncement = true;

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REDDOT_ANNOUNCEMENT_REFRESH", this);
    }
    #endregion

    #region 商城
    /// <summary>
    /// Requests all three buy-count arrays at once; shopBuyCountQueryAck replaces every cached
    /// array with the reply.
    /// </summary>
    public void SendShopQueryBuyCountReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendShopQueryBuyCountReq();
    }

    /// <summary>
    /// Buy counts per shop id from the last count query: the total array, today's array and today's
    /// real-goods array. All three stay null until the first shopBuyCountQueryAck.
    /// SetShopBuyCountData and SetRealgoodsBuyCountData change their elements in place between
    /// queries.
    /// </summary>
    private CLPFDfdL_ShopBuyCountItem[] shopBuyCountArr;
    private CLPFDfdL_ShopBuyCountItem[] dailyShopBuyCountArr;
    private CLPFDfdL_ShopBuyCountItem[] dailyrealGoodsBuyCountArr;

    /// <summary>
    /// Maps a Shop_Type value to the matching cached array. Any other type, or a call before the
    /// first count query has answered, yields null.
    /// </summary>
    public CLPFDfdL_ShopBuyCountItem[] GetShopBuyCountData(int type)
    {
        switch (type)
        {
            case (int)Shop_Type.common:
                return shopBuyCountArr;
            case (int)Shop_Type.daily:
                return dailyShopBuyCountArr;
            case (int)Shop_Type.realgoods:
                return dailyrealGoodsBuyCountArr;
        }
        return null;
    }

    /// <summary>
    /// Increments buy_count on every element of both the total and the daily array whose shop_id
    /// matches, because one purchase counts toward both. Both arrays must already be loaded, since
    /// Array.ForEach throws ArgumentNullException on a null array.
    /// </summary>
    public void SetShopBuyCountData(int shopid)
    {
        bool has = false;
        Array.ForEach(shopBuyCountArr, (item) =>
        {
            if (item.shop_id == shopid)
            {
                item.buy_count++;
                has = true;
            }
        });
        Array.ForEach(dailyShopBuyCountArr, (item) =>
        {
            if (item.shop_id == shopid)
            {
                item.buy_count++;
                has = true;
            }
        });
        // has is true if either loop matched. If shop id 5 is only in the daily array, that
        // element goes from 0 to 1 and CLIENT_SHOP_REFRESH is sent at once. If neither array holds
        // the id, the whole table is requested again and the refresh comes later from
        // shopBuyCountQueryAck.
        if (!has)
            SendShopQueryBuyCountReq();
        else
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SHOP_REFRESH", this);
    }

    /// <summary>
    /// Same scheme as SetShopBuyCountData but limited to the real-goods array.
    /// realGoodsCreateOrderAck calls it with the goods id read back from the message, and the array
    /// must already be loaded.
    /// </summary>
    public void SetRealgoodsBuyCountData(int shopid)
    {
        bool has = false;
        Array.ForEach(dailyrealGoodsBuyCountArr, (item) =>
        {
            if (item.shop_id == shopid)
            {
                item.buy_count++;
                has = true;
            }
        });
        if (!has)
            SendShopQueryBuyCountReq();
        else
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SHOP_REFRESH", this);
    }

    /// <summary>
    /// Buy request. The reply handler shopBuyData reads the shop id back from the message under the
    /// key shopId.
    /// </summary>
    public void SendShopBuy(int shopId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendFShopBuyReq(shopId);
    }

    /// <summary>
    /// Replaces all three arrays with the reply's arrays instead of merging. Any local increments
    /// made since the last query are overwritten by the server's values.
    /// </summary>
    private void shopBuyCountQueryAck(Msg msg)
    {
        CLPFDfdL_ShopQueryBuyCountAck ack = msg.Content as CLPFDfdL_ShopQueryBuyCountAck;
        shopBuyCountArr = ack.total_item_array;
        dailyShopBuyCountArr = ack.today_item_array;
        dailyrealGoodsBuyCountArr = ack.today_real_goods_array;

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SHOP_REFRESH", this);
    }

    /// <summary>
    /// The shop id is read from the message context, not from the acknowledgement, and parsed
    /// through ToString, so the context value must print as an integer. Shop id 7 skips all
    /// handling, including the errcode check, and only logs. For other ids a success converts the
    /// rewards, hands them to NormalModule and then bumps the local buy count.
    /// </summary>
    private void shopBuyData(Msg msg)
    {
        CLPFDfdL_ShopBuyAck ack = msg.Content as CLPFDfdL_ShopBuyAck;

        int shopId = int.Parse(msg["shopId"].ToString());
        if (shopId != 7)
        {
            sbyte errcode = ack.errcode;
            if (errcode == (sbyte)0)
            {
                // items stays null when item_len is 0, and null is what NormalModule then
                // receives. Each entry copies item_id, item_sub_id and item_count, so item_len
                // must not exceed ack.items.Length. The same conversion recurs in the reward
                // handlers below.
                ItemInfo[] items = null;
                if (ack.item_len > 0)
                {
                    items = new ItemInfo[ack.item_len];
                    for (int i = 0; i < ack.item_len; i++)
                    {
                        CLPFDfdL_ItemInfo item = ack.items[i];
                        items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                    }
                }

                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);

                // Runs after the rewards are applied. If the id is not in the cached arrays, it
                // triggers a fresh count query instead of an immediate refresh.
                SetShopBuyCountData(shopId);
            }
            else
            {
                {
                    SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                    Debug.LogError("系统错误1");
                }
            }
        }
        else
        {
            Debug.LogError("随机道具");
        }
    }
    #endregion

    #region 道具购买
    /// <summary>
    /// The success callback travels with the message under action and runs only when errcode is 0.
    /// A missing action is allowed, but a value of another type fails the cast with
    /// InvalidCastException before errcode is even read.
    /// </summary>
    private void itemBuyAck(Msg msg)
    {
        CLPFDfdL_ItemBuyAck ack = msg.Content as CLPFDfdL_ItemBuyAck;
        Action action = (Action)msg["action"];
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            if (action != null)
                action();
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
            }
        }
    }
    #endregion

    #region 签到
    /// <summary>
    /// The reply arrives in querySignData, which overwrites all three sign fields.
    /// </summary>
    public void SendQuerySign()
    {
        SingleBratador<NetWorkcCon>.Instance.SendQuerySignReq();
    }

    /// <summary>
    /// Copies the server's signed count, total days and today flag, replacing the initial -1 in
    /// signDays, then broadcasts CLIENT_SIGN_QUERY_ACK.
    /// </summary>
    private void querySignData(Msg msg)
    {
        CLPFDfdL_QuerySignAck ack = msg.Content as CLPFDfdL_QuerySignAck;
        signDays = ack.signed_count;
        totalDays = ack.total_days;
        todaySigned = ack.today_signed;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SIGN_QUERY_ACK", this);
    }

    public void SendActSign()
    {
        SingleBratador<NetWorkcCon>.Instance.SendActSignReq();
    }

    /// <summary>
    /// On success the counters are advanced locally instead of re-queried: signDays 4 becomes 5 and
    /// todaySigned becomes 1. CLIENT_SIGNED_SHOW is sent before the rewards reach NormalModule. The
    /// task and achievement lists are then requested again, so their progress after signing comes
    /// from the server.
    /// </summary>
    private void actSignData(Msg msg)
    {
        CLPFDfdL_ActSignAck ack = msg.Content as CLPFDfdL_ActSignAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            signDays++;
            todaySigned = 1;

            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
            }

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SIGNED_SHOW", this);

            SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);

            SendTaskQueryReq();
            SendTaskAchieveQueryReq();
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
            }
        }
    }

    /// <summary>
    /// signDays starts at -1 and keeps that value until the first querySignData. actSignData
    /// increments it, so a successful sign before any query would leave it at 0.
    /// </summary>
    private int signDays = -1;
    private int totalDays;
    private int todaySigned;
    /// <summary>
    /// 签到天数
    /// </summary>
    public int GetSignDays() { return signDays; }
    /// <summary>
    /// 总天数
    /// </summary>
    public int GetTotalDays() { return totalDays; }
    /// <summary>
    /// 今日是否签到
    /// </summary>
    public int GetTodaySigned() { return todaySigned; }
    #endregion

    #region VIP抽奖
    /// <summary>
    /// Used and total wheel counts from the last queryVipWheel; both stay 0 until that reply
    /// arrives.
    /// </summary>
    private int lotteryUsed;
    private int lotteryTotal;

    /// <summary>
    /// 已使用次数
    /// </summary>
    public int GetLotteryTimeUsed() { return lotteryUsed; }
    /// <summary>
    /// 总次数
    /// </summary>
    public int GetLotteryTimeTotal() { return lotteryTotal; }

    public void ReqQueryVipLottery()
    {
        SingleBratador<NetWorkcCon>.Instance.SendQueryVipWheelReq();
    }

    /// <summary>
    /// Overwrites both counters from the reply and broadcasts CLIENT_PLAYER_VIPLOTTERY_CHANGED.
    /// </summary>
    private void queryVipWheel(Msg msg)
    {
        CLPFDfdL_QueryVipWheelAck ack = msg.Content as CLPFDfdL_QueryVipWheelAck;
        lotteryUsed = ack.used_count;
        lotteryTotal = ack.total_count;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_PLAYER_VIPLOTTERY_CHANGED", this);
    }

    public void ReqActVIPLottery()
    {
        SingleBratador<NetWorkcCon>.Instance.SendActVipWheelReq();
    }

    /// <summary>
    /// CLIENT_PLAYER_VIPLOTTERY_ACK carries the acknowledgement on both paths, so listeners must
    /// check errcode themselves. Success does not change lotteryUsed locally; it sends a fresh
    /// query, and the counts change only when queryVipWheel answers. Failure also shows the server
    /// hint.
    /// </summary>
    private void actVipWheel(Msg msg)
    {
        CLPFDfdL_ActVipWheelAck ack = msg.Content as CLPFDfdL_ActVipWheelAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_PLAYER_VIPLOTTERY_ACK", this, ack);
            ReqQueryVipLottery();
        }
        else
        {
            {
                SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_PLAYER_VIPLOTTERY_ACK", this, ack);
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 排行榜
    /// <summary>
    /// For each rank type, the last rank list received and the local time it arrived. Together they
    /// form the ten-minute cache that TryGetRankInfo consults.
    /// </summary>
    private Dictionary<int, CLPFDfdL_GetRankListAck> rankInfoDic = new Dictionary<int, CLPFDfdL_GetRankListAck>();
    private Dictionary<int, DateTime> lastRankReqTime = new Dictionary<int, DateTime>();

    /// <summary>
    /// Serves from the cache when both dictionaries hold the type and the entry is less than ten
    /// minutes old, broadcasting CLIENT_RANKINFO_REFRESH at once. Otherwise it sends a request, and
    /// the same refresh follows from onGetRankListAck. In both cases callers read the list through
    /// GetRankInfo after the refresh.
    /// </summary>
    public void TryGetRankInfo(int rankType)
    {
        if (rankInfoDic.ContainsKey(rankType) && lastRankReqTime.ContainsKey(rankType) && checkRequireTime(rankType))
        {
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_RANKINFO_REFRESH", this, rankType);
        }
        else
        {
            getRankListReq(rankType);
        }
    }

    /// <summary>
    /// Dictionary indexer: throws KeyNotFoundException for a type never received, so call it only
    /// after CLIENT_RANKINFO_REFRESH for that type.
    /// </summary>
    public CLPFDfdL_GetRankListAck GetRankInfo(int rankType)
    {
        return rankInfoDic[rankType];
    }

    /// <summary>
    /// Age check against local DateTime.Now. An entry stored 9 minutes 59 seconds ago is 599
    /// seconds old and is reused. One stored exactly 10 minutes ago gives 600, fails the strict
    /// less-than and triggers a new request. Changing the device clock shifts this window.
    /// </summary>
    private bool checkRequireTime(int rankType)
    {
        var ts = DateTime.Now - lastRankReqTime[rankType];
        return ts.TotalSeconds < 10 * 60 ? true : false;
    }

    void getRankListReq(int rankType)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGetRankListReq(rankType);
    }

    /// <summary>
    /// The rank type comes from message context, not from the acknowledgement, and is unboxed with
    /// a direct int cast, so it must have been stored as an int. The timestamp is taken here at
    /// receipt, and the ten-minute window is measured from it.
    /// </summary>
    void onGetRankListAck(Msg msg)
    {
        int rankType = (int)msg["rankType"];

        CLPFDfdL_GetRankListAck ack = msg.Content as CLPFDfdL_GetRankListAck;
        rankInfoDic[rankType] = ack;
        lastRankReqTime[rankType] = DateTime.Now;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_RANKINFO_REFRESH", this, rankType);
    }

    public void SendRankRewardFetchReq(int rankType)
    {
        SingleBratador<NetWorkcCon>.Instance.SendRankRewardFetchReq(rankType);
    }

    /// <summary>
    /// On success sets fetched_lastday_reward on the cached list, so the list for rankType must
    /// already be in rankInfoDic or the indexer throws. Type 1 zeroes RankRewardGold and any other
    /// type zeroes RankRewardWarhead. Rewards go to NormalModule, then the rank refresh and
    /// CLIENT_RANK_REWARD_FETCH_ACK are both broadcast.
    /// </summary>
    void onRankRewardFetchAck(Msg msg)
    {
        int rankType = (int)msg["rankType"];

        CLPFDfdL_RankRewardFetchAck ack = msg.Content as CLPFDfdL_RankRewardFetchAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            rankInfoDic[rankType].fetched_lastday_reward = 1;
            if (rankType == 1)
            {
                SingleBratador<GameMainController>.Instance.Player.RankRewardGold = 0;
            }
            else
            {
                SingleBratador<GameMainController>.Instance.Player.RankRewardWarhead = 0;
            }

            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
            }
            SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_RANKINFO_REFRESH", this, rankType);
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_RANK_REWARD_FETCH_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 邮箱
    /// <summary>
    /// Upper bound on how many mail ids one ReqMoreMail content request carries.
    /// </summary>
    private int maxMailPerView = 100;

    /// <summary>
    /// mailIdArray is the server's id list in display order. null means it has not been fetched,
    /// and ReqQueryAllMail uses that to choose between a request and a cached broadcast. mailInfo
    /// holds content only for ids loaded through ReqMoreMail or pushed by onMailArriveNtf.
    /// </summary>
    private int[] mailIdArray;
    private Dictionary<int, CLPFDfdL_MailInfo> mailInfo = new Dictionary<int, CLPFDfdL_MailInfo>();

    public int[] GetAllMail()
    {
        return mailIdArray;
    }

    public Dictionary<int, CLPFDfdL_MailInfo> GetAllMailInfo()
    {
        return mailInfo;
    }

    /// <summary>
    /// Indexer lookup; throws KeyNotFoundException for an id whose content has not been loaded.
    /// </summary>
    public CLPFDfdL_MailInfo GetMailInfoById(int id)
    {
        return mailInfo[id];
    }

    /// <summary>
    /// 请求所有邮件的id
    /// </summary>
    public void ReqQueryAllMail()
    {
        // After the first successful query this no longer contacts the server. Later calls,
        // including those at the end of the access, fetch and remove handlers, only rebroadcast
        // CLIENT_ALL_MAIL_ACK over the locally edited array.
        if (mailIdArray == null)
        {
            SingleBratador<NetWorkcCon>.Instance.SendQueryAllMailId();
        }
        else
        {
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ALL_MAIL_ACK", this);
        }
    }

    /// <summary>
    /// Replaces the id list as a whole and leaves mailInfo alone, so content for ids no longer in
    /// the array stays in the dictionary.
    /// </summary>
    private void queryAllMailAck(Msg msg)
    {
        CLPFDfdL_MailQueryAllIdsAck ack = msg.Content as CLPFDfdL_MailQueryAllIdsAck;
        mailIdArray = ack.array;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ALL_MAIL_ACK", this);
    }

    /// <summary>
    /// 获取更多邮件
    /// </summary>
    public void ReqMoreMail()
    {
        // Counts ids without loaded content, assuming every key in mailInfo is also in
        // mailIdArray. For 250 ids with 100 loaded, count is 150, capped at 100, and the loop
        // collects the first 100 ids in array order that have no content. mailIdArray must be
        // non-null here.
        int count = mailIdArray.Length - mailInfo.Count;
        if (count > 0)
        {
            count = count > maxMailPerView ? maxMailPerView : count;
            int[] queryArr = new int[count];
            int j = 0;
            for (int i = 0; i < mailIdArray.Length; i++)
            {
                if (!mailInfo.ContainsKey(mailIdArray[i]))
                {
                    queryArr[j] = mailIdArray[i];
                    j++;
                    // Stops as soon as queryArr is full; j > count - 1 is the same test as j ==
                    // count.
                    if (j > count - 1)
                    {
                        break;
                    }
                }
            }
            // The language code is fixed. mailBatchQueryContentAck handles the reply.
            SingleBratador<NetWorkcCon>.Instance.SendMailBatchQueryContentReq(queryArr, "CN");
        }
        else
        {
            // Nothing is left to load, so the UI is told to refresh directly without a request.
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_MAIL_REFRESH", this);
        }
    }

    /// <summary>
    /// Applies removals before additions. Invalid ids are dropped from both mailIdArray and
    /// mailInfo, and returned contents are stored or replaced by id. A refresh is broadcast even
    /// when the reply holds neither.
    /// </summary>
    private void mailBatchQueryContentAck(Msg msg)
    {
        CLPFDfdL_MailBatchQueryContentAck ack = msg.Content as CLPFDfdL_MailBatchQueryContentAck;
        if (ack.invalid_len > 0)
        {
            int[] invalidIds = ack.invalid_array;
            // Sized on the assumption that each invalid id occurs exactly once in mailIdArray.
            // With 10 ids and 2 invalid ones, validIds has 8 slots, and the 8 survivors fill it in
            // their original order.
            int[] validIds = new int[mailIdArray.Length - ack.invalid_len];
            int j = 0;
            for (int i = 0; i < mailIdArray.Length; i++)
            {
                if (System.Array.IndexOf(invalidIds, mailIdArray[i]) == -1)
                {
                    validIds[j] = mailIdArray[i];
                    j++;
                }
                else
                {
                    mailInfo.Remove(mailIdArray[i]);
                }
            }
            mailIdArray = validIds;
        }
        if (ack.result_len > 0)
        {
            CLPFDfdL_MailInfo[] result_array = ack.result_array;
            for (int i = 0; i < result_array.Length; i++)
            {
                mailInfo[result_array[i].id] = result_array[i];
            }
        }
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_MAIL_REFRESH", this);
    }

    public void ReqMailAccess(int mailId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendMailAccessReq(mailId);
    }

    /// <summary>
    /// Updates the player's unread flag and the mail red dot first, whatever the reply says. The
    /// accessed id comes from message context and its content must be in mailInfo. If its cached
    /// state is 1 it becomes 2 when the mail carries items and 3 when it does not; other states are
    /// left unchanged.
    /// </summary>
    private void mailAccessAck(Msg msg)
    {
        CLPFDfdL_MailAccessAck ack = msg.Content as CLPFDfdL_MailAccessAck;
        SingleBratador<GameMainController>.Instance.Player.HasUnReadMail = (int)ack.has_unread_mail;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REDDOT_MAIL_REFRESH", this);

        int accessId = (int)msg["accessId"];
        if (mailInfo[accessId].state == (sbyte)1)
        {
            mailInfo[accessId].state = (sbyte)(mailInfo[accessId].item_len > 0 ? 2 : 3);
        }
        ReqQueryAllMail();
    }

    public void ReqMailFetchItem(int mailId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendMailFetchItem(mailId);
    }

    /// <summary>
    /// The unread flag is written before the errcode check, so a failure also changes it, and this
    /// handler sends no red-dot refresh. On success the mail's state is set to 3, the same value
    /// mailAccessAck gives mail without items, and the cached id list is rebroadcast.
    /// </summary>
    private void mailFetchItemAck(Msg msg)
    {
        CLPFDfdL_MailFetchItemAck ack = msg.Content as CLPFDfdL_MailFetchItemAck;
        SingleBratador<GameMainController>.Instance.Player.HasUnReadMail = (int)ack.has_unread_mail;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
            }
            SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);

            int fetchId = (int)msg["fetchId"];
            mailInfo[fetchId].state = 3;
            ReqQueryAllMail();
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// The defaults, removeType 2 and a null id array, are passed through to NetWorkcCon unchanged.
    /// </summary>
    public void ReqMailRemove(sbyte removeType = (sbyte)2, int[] remove_ids = null)
    {
        SingleBratador<NetWorkcCon>.Instance.SendMailRemoveReq(removeType, remove_ids);
    }

    /// <summary>
    /// The unread flag and red dot update before the errcode check. Only the ids the server reports
    /// as removed are dropped, from the array and from mailInfo, so a partial removal keeps the
    /// rest. With zero removed ids nothing is rebroadcast, and List.Remove drops one occurrence per
    /// id.
    /// </summary>
    private void mailRemoveAck(Msg msg)
    {
        CLPFDfdL_MailRemoveAck ack = msg.Content as CLPFDfdL_MailRemoveAck;
        SingleBratador<GameMainController>.Instance.Player.HasUnReadMail = (int)ack.has_unread_mail;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REDDOT_MAIL_REFRESH", this);

        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            int len = ack.removed_len;
            if (len > 0)
            {
                List<int> ids = mailIdArray.ToList();
                for (int i = 0; i < len; i++)
                {
                    int id = ack.removed_ids[i];
                    ids.Remove(id);
                    mailInfo.Remove(id);
                }
                mailIdArray = ids.ToArray();
                ReqQueryAllMail();
            }
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// A pushed mail goes to the front of mailIdArray and its content is cached, so it shows first
    /// and needs no content request. If the list had not been fetched, an empty array is created
    /// first. From then on ReqQueryAllMail sees a non-null array and rebroadcasts this list instead
    /// of requesting the full set.
    /// </summary>
    private void onMailArriveNtf(Msg msg)
    {
        SingleBratador<GameMainController>.Instance.Player.HasUnReadMail = 1;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REDDOT_MAIL_REFRESH", this);

        CLPFDfdL_MailArriveNtf ack = msg.Content as CLPFDfdL_MailArriveNtf;
        CLPFDfdL_MailInfo addMail = ack.mail_info;

        if (object.ReferenceEquals(mailIdArray, null))
        {
            mailIdArray = new int[0];
        }
        List<int> ids = mailIdArray.ToList();
        ids.Insert(0, addMail.id);
        mailIdArray = ids.ToArray();
        mailInfo[addMail.id] = addMail;

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_MAIL_REFRESH", this);
    }
    #endregion

    #region 公会
    /// <summary>
    /// 徽章id
    /// </summary>
    private int badgeId = 0;
    /// <summary>
    /// 徽章id
    /// </summary>
    public int BadgeId
    {
        get { return badgeId; }
        // Broadcasts CLIENT_GUILD_BADGE_REFRESH only when the value actually changes; assigning
        // the current id again sends nothing. SendCreateGuild sends whatever id is current.
        set
        {
            int oldBadgeId = badgeId;
            badgeId = value;
            if (badgeId != oldBadgeId)
            {
                SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_GUILD_BADGE_REFRESH", this);
            }
        }
    }
    /// <summary>
    /// 职业
    /// </summary>
    public int MyJob
    {
        get;
        private set;
    }
    /// <summary>
    /// 公会日志页码数
    /// </summary>
    public int HouseJournalPage
    {
        get;
        set;
    }

    /// <summary>
    /// Routes by the player's GuildId. With 0 it requests the recommendation list with operation
    /// type 1; any other id requests the guild's info with the default isOpenPanel of true.
    /// guildExitAck sets GuildId to 0, so after leaving this goes to the recommendation branch.
    /// </summary>
    public void OpenGuild()
    {
        GamePlayer myData = SingleBratador<GameMainController>.Instance.Player;
        if (myData.GuildId == 0)
        {
            SendGuildRecommendList(1);
        }
        else
        {
            SendGuildQueryInfoReq();
        }
    }

    public void SendGuildRecommendList(int operationType)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildQueryRecommendListReq(operationType);
    }

    public void SendJoinGuild(int id)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildJoinReq(id);
    }

    public void SendGuildQuickJoin()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildQuickJoinReq();
    }

    public void SendGuildSearch(int guildId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildSearchReq(guildId);
    }

    /// <summary>
    /// The badge comes from BadgeId rather than a parameter, so set BadgeId before calling.
    /// </summary>
    public void SendCreateGuild(string guildName, int userLevelLimit, int vipLevelLimit, sbyte allowAutoJoin)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildCreateReq(guildName, badgeId, userLevelLimit, vipLevelLimit, allowAutoJoin);
    }

    public void SendGuildBagQuery(int operationType)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildBagQueryInfoReq(operationType);
    }

    public void SendGuildBagQueryLog(int operationType)
    {
    }

    public void SendGuildBagStoreItem(ItemInfo info)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildBagStoreItemReq(info);
    }

    public void SendGuildBagFetchItem(ItemInfo info, int userId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildBagFetchItemReq(info, userId);
    }

    /// <summary>
    /// isOpenPanel is passed through unchanged; guildModifyInfoAck uses false for its refresh
    /// query.
    /// </summary>
    public void SendGuildQueryInfoReq(bool isOpenPanel = true)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildQueryInfoReq(isOpenPanel);
    }

    public void SendGuildKickMemberReq(int[] idArr)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildKickMemberReq(idArr);
    }

    public void SendGuildQueryJoinListReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildQueryJoinListReq();
    }

    public void SendGuildHandleJoinReq(int id, int agree)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildHandleJoinReq(id, agree);
    }

    public void SendGuildExitReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildExitReq();
    }

    public void SendGuildModifyInfoReq(Dictionary<string, object> data)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildModifyInfoReq(data);
    }

    public void SendGuildUpgradeReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildUpgradeReq();
    }

    public void SendGuildQueryRedPacketInfo()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildQueryRedPacketInfo();
    }

    public void SendGuildQueryRedPacketRankReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildQueryRedPacketRankReq();
    }

    public void SendGuildActRedPacketReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildActRedPacketReq();
    }

    public void SendGuildQueryWelfareReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildQueryWelfareReq();
    }

    public void SendGuildFetchWelfareReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuildFetchWelfareReq();
    }

    /// <summary>
    /// Success forwards the whole acknowledgement as CLIENT_GUILD_HANDLEJOIN_ACK; this module keeps
    /// no local state for join requests.
    /// </summary>
    void guildHandleJoinAck(Msg msg)
    {
        CLPFDfdL_GuildHandleJoinAck ack = msg.Content as CLPFDfdL_GuildHandleJoinAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_GUILD_HANDLEJOIN_ACK", this, ack);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// Clears GuildId locally on success, so the next OpenGuild goes to the recommendation list.
    /// </summary>
    void guildExitAck(Msg msg)
    {
        CLPFDfdL_GuildExitAck ack = msg.Content as CLPFDfdL_GuildExitAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            GamePlayer myData = SingleBratador<GameMainController>.Instance.Player;
            myData.GuildId = 0;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_GUILD_EXIT_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// After a successful edit the guild info is queried again directly through NetWorkcCon with
    /// false. CLIENT_GUILD_MODIFYINFO_ACK is sent without waiting for that reply.
    /// </summary>
    void guildModifyInfoAck(Msg msg)
    {
        CLPFDfdL_GuildModifyInfoAck ack = msg.Content as CLPFDfdL_GuildModifyInfoAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            SingleBratador<NetWorkcCon>.Instance.SendGuildQueryInfoReq(false);
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_GUILD_MODIFYINFO_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public List<int> CheckGuildRedDot()
    {
        List<int> redDotList = new List<int>();

        return redDotList;
    }

    #endregion

    #region 月卡
    /// <summary>
    /// MonthCardExpireTime is in seconds, and 0 returns 0 without any time conversion. The result
    /// is whole days from TimeSpan.Days, truncated toward zero. For example, 2 days 23 hours left
    /// gives 2, 23 hours gives 0, and an expiry 30 hours in the past gives -1.
    /// </summary>
    public int GetMonthCardRemainTime()
    {
        GamePlayer playerData = SingleBratador<GameMainController>.Instance.Player;
        if (playerData.MonthCardExpireTime == 0)
        {
            return 0;
        }
        DateTime expireTime = TimeController.ConvertTimestampToLocalDateTime(SingleBratador<GameMainController>.Instance.Player.MonthCardExpireTime * 1000ul);
        DateTime serverTime = TimeController.GetServerDateTime();
        return (expireTime - serverTime).Days;
    }

    /// <summary>
    /// Extends the card by 30 days locally after a purchase. If at least one whole day remains, 30
    /// days are added to the current expiry, so 5 days left becomes 35. Otherwise, including 0
    /// whole days with some hours left, the expiry becomes server time plus 30 days. Seconds are
    /// multiplied by 1000 for conversion, and the result is scaled by 0.001 and truncated back to
    /// uint.
    /// </summary>
    public void MonthCardBuySuccess()
    {
        DateTime expireTime = TimeController.ConvertTimestampToLocalDateTime(SingleBratador<GameMainController>.Instance.Player.MonthCardExpireTime * 1000ul);
        DateTime serverTime = TimeController.GetServerDateTime();
        int day = (expireTime - serverTime).Days;
        if (day > 0)
        {
            SingleBratador<GameMainController>.Instance.Player.MonthCardExpireTime = (uint)(TimeController.ConvertDateTimeToTimestamp(TimeController.ConvertTimestampToLocalDateTime(SingleBratador<GameMainController>.Instance.Player.MonthCardExpireTime * 1000ul).AddDays(30)) * 0.001);
        }
        else
        {
            SingleBratador<GameMainController>.Instance.Player.MonthCardExpireTime = (uint)(TimeController.ConvertDateTimeToTimestamp(TimeController.GetServerDateTime().AddDays(30)) * 0.001);
        }

        // A fetched flag of 1 survives the purchase; any other value is set to 0.
        if (SingleBratador<GameMainController>.Instance.Player.MonthCardHasFetched != 1)
        {
            SingleBratador<GameMainController>.Instance.Player.MonthCardHasFetched = 0;
        }

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_MONTHCARD_REFRESH", this);
    }

    public void SendMonthCardFetchRewardReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendMonthCardFetchRewardReq();
    }

    /// <summary>
    /// Unlike most reward handlers, this one calls SetItemData only when there are items.
    /// MonthCardHasFetched becomes 1 on any success.
    /// </summary>
    void monthCardFetchAck(Msg msg)
    {
        CLPFDfdL_MonthCardFetchRewardAck ack = msg.Content as CLPFDfdL_MonthCardFetchRewardAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);
            }

            SingleBratador<GameMainController>.Instance.Player.MonthCardHasFetched = 1;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_MONTHCARD_REFRESH", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 首充礼包
    /// <summary>
    /// Reads the first-charge price from global config row 1 and opens the payment panel with
    /// ShopId 0 and ContentType 3. The config value is scaled by 0.01, so 600 is shown as 6.0.
    /// </summary>
    public void SendFirstChargeBuyReq()
    {
        TGameGlobalConfig row = TGameHelper.GetRow(1);
        int price = row.FirstRechargePackagePrice;
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.PMoneyUI, new
        {
            Price = price * 0.01,
            Name = "首充礼包",
            ShopId = 0,
            ContentType = 3,
        });
    }

    /// <summary>
    /// Local update after payment: sets FinishFirstRecharge without a server query.
    /// </summary>
    public void FirstChargeBuySuccess()
    {
        SingleBratador<GameMainController>.Instance.Player.FinishFirstRecharge = 1;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_FIRSTCHARGE_REFRESH", this);
    }
    #endregion

    #region 每日充值
    public void SendDailyChargeQuery()
    {
        SingleBratador<NetWorkcCon>.Instance.SendRechargeDailyQueryReq();
    }

    /// <summary>
    /// Picks the config row by position, not by key: shopId 1 takes the first value of
    /// DataMap.Values and shopId 3 the third. shopId 0, or one past the row count, throws
    /// ArgumentOutOfRangeException. RMB is scaled by 0.01 for the panel, as for the first-charge
    /// pack.
    /// </summary>
    public void SendDailyChargeBuyReq(int shopId)
    {
        List<TDailyConfig> dailyList = TRecConfigHelper.DataMap.Values.ToList();
        var daliyData = dailyList[shopId - 1];
        int price = daliyData.RMB;
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.PMoneyUI, new
        {
            Price = price * 0.01,
            Name = "每日礼包",
            ShopId = shopId,
            ContentType = 4,
        });
    }

    /// <summary>
    /// Ids of daily packs the server reports as bought; null until the first rechargeDailyQueryAck.
    /// </summary>
    private int[] dailyRechargeFinished;
    public int[] GetDailyChargeFinished()
    {
        return dailyRechargeFinished;
    }

    /// <summary>
    /// Rather than marking the pack locally, re-queries the finished list from the server and
    /// refreshes through rechargeDailyQueryAck.
    /// </summary>
    public void DailyChargeBuySuccess()
    {
        SendDailyChargeQuery();
    }

    private void rechargeDailyQueryAck(Msg msg)
    {
        CLPFDfdL_RechargeDailyQueryAck ack = msg.Content as CLPFDfdL_RechargeDailyQueryAck;
        dailyRechargeFinished = ack.finished_id_array;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_DAILYCHARGE_REFRESH", this);
    }
    #endregion

    #region 救济金
    /// <summary>
    /// The allowance comes from global config row 1 by VIP level: below VIP1 uses the VIP0 count,
    /// VIP1 and above the VIP1 count. With an allowance of 3 and 1 fetch done, 2 remain. The result
    /// is not clamped, so more fetches than allowed give a negative number.
    /// </summary>
    public int GetReliefLeftCount()
    {
        GamePlayer playerData = SingleBratador<GameMainController>.Instance.Player;
        int totalCount = 0;
        if (playerData.VIPLevel < VIPLevel.VIP1)
        {
            totalCount = TGameHelper.GetRow(1).ReliefGoldFetchCountForVip0;
        }
        else
        {
            totalCount = TGameHelper.GetRow(1).ReliefGoldFetchCountForVip1;
        }
        return totalCount - playerData.ReliefFinishCount;
    }

    public void SendReliefGoldFetchReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendReliefGoldFetchReq();
    }

    /// <summary>
    /// A positive currency delta is credited as one ItemInfo with id 0 and sub id 2. The finished
    /// count rises on every success, even with a zero delta, and GetReliefLeftCount drops by one.
    /// </summary>
    void reliefGoldFetchAck(Msg msg)
    {
        CLPFDfdL_ReliefGoldFetchAck ack = msg.Content as CLPFDfdL_ReliefGoldFetchAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            long moneyCount = ack.currency_delta;

            if (moneyCount > 0)
            {
                ItemInfo[] itemInfo = new ItemInfo[]
            {
                new ItemInfo(0, 2, moneyCount)
            };

                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(itemInfo, null);
            }

            SingleBratador<GameMainController>.Instance.Player.ReliefFinishCount++;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_RELIEF_REFRESH", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 任务
    /// <summary>
    /// Fixed bucket keys: daily tasks are grouped by TaskType 1 and 2, achievements by Kind 1 to 4.
    /// A config row with any other type or kind has no bucket, and the handlers below throw
    /// KeyNotFoundException on it.
    /// </summary>
    private List<int> taskTypeList = new List<int>() { 1, 2 };
    private List<int> taskAchieveTypeList = new List<int>() { 1, 2, 3, 4 };

    /// <summary>
    /// Both maps go from type or kind, to task id, to TaskInfo. They are rebuilt from scratch on
    /// each query reply and are null before the first one. The Check methods and fetch handlers use
    /// them without a null test.
    /// </summary>
    private Dictionary<int, Dictionary<int, TaskInfo>> taskDic;
    private Dictionary<int, Dictionary<int, TaskInfo>> taskAchieveDic;
    private ActiveInfo activeInfo;

    public void SendTaskQueryReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendTaskQueryReq();
    }

    public void SendTaskAchieveQueryReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendTaskAchieveQueryReq();
    }

    public Dictionary<int, Dictionary<int, TaskInfo>> GetTaskInfo()
    {
        return taskDic;
    }

    public Dictionary<int, Dictionary<int, TaskInfo>> GetTaskAchieveInfo()
    {
        return taskAchieveDic;
    }

    public ActiveInfo GetActiveInfo()
    {
        return activeInfo;
    }

    /// <summary>
    /// Returns true as soon as any achievement of any kind has CompleteFlag false. It is false only
    /// when every achievement is flagged complete, including when there are none.
    /// </summary>
    public bool CheckTaskAchieve()
    {
        bool flag = false;
        foreach (var taskTypeDic in taskAchieveDic.Values)
        {
            bool subFlag = false;
            foreach (var task in taskTypeDic.Values)
            {
                if (!task.CompleteFlag)
                {
                    subFlag = true;
                    break;
                }
            }
            if (subFlag)
            {
                flag = true;
                break;
            }
        }
        return flag;
    }

    /// <summary>
    /// Collects the TaskType keys with at least one task whose progress has reached its need but
    /// whose reward is not flagged. A task with CompleteNum 5, NeedNum 5 and CompleteFlag false
    /// adds its type; CompleteNum 4, or a set flag, does not.
    /// </summary>
    public List<int> CheckTaskRedDot()
    {
        List<int> redDotList = new List<int>();

        foreach (var taskTypeDic in taskDic)
        {
            bool flag = false;
            foreach (var task in taskTypeDic.Value.Values)
            {
                if (task.CompleteNum >= task.NeedNum && !task.CompleteFlag)
                {
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                redDotList.Add(taskTypeDic.Key);
            }
        }

        return redDotList;
    }

    /// <summary>
    /// Same rule over the achievement buckets, returning the Kind keys that hold a claimable
    /// achievement.
    /// </summary>
    public List<int> CheckTaskAchieveRedDot()
    {
        List<int> redDotList = new List<int>();

        foreach (var taskTypeDic in taskAchieveDic)
        {
            bool flag = false;
            foreach (var task in taskTypeDic.Value.Values)
            {
                if (task.CompleteNum >= task.NeedNum && !task.CompleteFlag)
                {
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                redDotList.Add(taskTypeDic.Key);
            }
        }

        return redDotList;
    }

    public void SendTaskFetchTaskRewardsReq(int taskId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendTaskFetchTaskRewardsReq(taskId);
    }

    public void SendTaskAchieveFetchRewardReq(int taskId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendTaskAchieveFetchRewardReq(taskId);
    }

    public void SendTaskFetchActiveRewardsReq(int taskId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendTaskFetchActiveRewardsReq(taskId);
    }


    /// <summary>
    /// Rebuilds taskDic from the reply, taking type, need, description and rewards from the task
    /// config table, so the server supplies only ids and progress. Ids listed as finished are then
    /// flagged, which requires each of them to appear in task_info_array too. Last, the active
    /// values and fetched active ids are captured in a new ActiveInfo.
    /// </summary>
    void taskQueryAck(Msg msg)
    {
        CLPFDfdL_TaskQueryAck ack = msg.Content as CLPFDfdL_TaskQueryAck;

        CLPFDfdL_TaskInfo[] infoArr = ack.task_info_array;
        int[] completeArray = ack.finish_task_id_array;
        taskDic = new Dictionary<int, Dictionary<int, TaskInfo>>();

        foreach (int item in taskTypeList)
        {
            taskDic.Add(item, new Dictionary<int, TaskInfo>());
        }

        int len = ack.task_info_len;
        for (int i = 0; i < len; i++)
        {
            var info = infoArr[i];
            // A linear search over the whole config table for each task. Last means the final
            // match wins if ids repeat, and no match throws InvalidOperationException.
            var data = TTaskConfigHelper.DataMap.Values.ToList().Where((TTaskitemConfig a) =>
            {
                return a.Id == info.task_id;
            }).ToList().Last();

            List<ItemInfo> rewardList = new List<ItemInfo>();
            for (int j = 0; j < data.Rewards.Count; j++)
            {
                var rewardToken = data.Rewards[j];
                // Each reward token is read by index as item id, sub id and count, each through
                // ToString and int.Parse, so every element must print as an integer.
                rewardList.Add(new ItemInfo(int.Parse(rewardToken[0].ToString()), int.Parse(rewardToken[1].ToString()), int.Parse(rewardToken[2].ToString())));
            }


            TaskInfo task = new TaskInfo(TaskKind.TaskTypeDaily, data.Id, data.TaskType, info.achieve_num, data.NeedNum, data.Description, rewardList);
            // Dictionary.Add throws ArgumentException if the reply lists the same task id twice.
            taskDic[data.TaskType].Add(task.Id, task);
        }

        len = ack.finish_task_id_len;
        for (int i = 0; i < len; i++)
        {
            var taskData = TTaskConfigHelper.DataMap.Values.ToList().Where((TTaskitemConfig a) =>
            {
                return a.Id == completeArray[i];
            }).ToList().Last();
            // A finished id whose task was not in task_info_array throws KeyNotFoundException
            // here.
            taskDic[taskData.TaskType][taskData.Id].CompleteFlag = true;
        }

        // finish_active_id_array must be non-null. ToList copies it, which lets taskActiveFetchAck
        // append to CompleteIdList.
        activeInfo = new ActiveInfo(ack.daily_active_value, ack.weekly_active_value, ack.finish_active_id_array.ToList());

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_TASK_QUERY_ACK", this);
    }

    /// <summary>
    /// Unlike daily tasks, achievements are built from every row of the config table; the server
    /// supplies only a running count per kind. Each achievement takes its kind's count as progress.
    /// With a kind 2 count of 15, rows of that kind needing 10 and 20 both get CompleteNum 15, so
    /// the first is claimable and the second is not.
    /// </summary>
    void taskAchieveQueryAck(Msg msg)
    {
        CLPFDfdL_TaskAchieveQueryInfoAck ack = msg.Content as CLPFDfdL_TaskAchieveQueryInfoAck;

        CLPFDfdL_TaskAchieveData[] infoArr = ack.data_array;
        int[] completeArray = ack.finish_id_array;

        Dictionary<int, long> finishDic = new Dictionary<int, long>();
        taskAchieveDic = new Dictionary<int, Dictionary<int, TaskInfo>>();
        foreach (int item in taskAchieveTypeList)
        {
            taskAchieveDic.Add(item, new Dictionary<int, TaskInfo>());
            // Every kind starts at 0, so a kind missing from the reply shows no progress. The
            // indexer assignment below also accepts kinds outside 1 to 4, but only kinds that have
            // a bucket are ever read.
            finishDic.Add(item, 0);
        }

        Array.ForEach(infoArr, delegate (CLPFDfdL_TaskAchieveData t)
        {
            finishDic[(int)t.kind] = t.count;
        });

        List<TTaskConfig> list = TTaskItemHelper.DataMap.Values.ToList();
        for (int i = 0; i < list.Count; i++)
        {
            var taskData = list[i];

            List<ItemInfo> rewardList = new List<ItemInfo>();
            for (int j = 0; j < taskData.Rewards.Count; j++)
            {
                var rewardToken = taskData.Rewards[j];
                rewardList.Add(new ItemInfo(int.Parse(rewardToken[0].ToString()), int.Parse(rewardToken[1].ToString()), int.Parse(rewardToken[2].ToString())));
            }

            TaskInfo achieve = new TaskInfo(TaskKind.TaskTypeAchieve, taskData.Id, taskData.Kind, finishDic[taskData.Kind], taskData.NeedNum, taskData.Description, rewardList);
            taskAchieveDic[taskData.Kind].Add(achieve.Id, achieve);
        }

        for (int i = 0; i < completeArray.Length; i++)
        {
            // Each finished id must exist in the config table. Because every row was added above,
            // its Kind bucket always holds it.
            var taskData = TTaskItemHelper.DataMap.Values.ToList().Where((TTaskConfig a) =>
            {
                return a.Id == completeArray[i];
            }).ToList().Last();
            taskAchieveDic[taskData.Kind][taskData.Id].CompleteFlag = true;
        }
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_TASK_ACHIEVE_QUERY_ACK", this);
    }

    /// <summary>
    /// The task id is read back from message context and must exist in both the config table and
    /// taskDic. Success flags the task and adds the row's Active points to the daily value for
    /// TaskType 1 or the weekly value for TaskType 2, without a re-query. activeInfo must already
    /// exist from taskQueryAck.
    /// </summary>
    void taskFetchAck(Msg msg)
    {
        CLPFDfdL_TaskFetchTaskRewardsAck ack = msg.Content as CLPFDfdL_TaskFetchTaskRewardsAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);
            }

            int taskId = int.Parse(msg["taskId"].ToString());
            var taskData = TTaskConfigHelper.DataMap.Values.ToList().Where((TTaskitemConfig t) =>
            {
                return t.Id == taskId;
            }).ToList().Last();

            taskDic[taskData.TaskType][taskId].CompleteFlag = true;

            switch (taskData.TaskType)
            {
                case 1:
                    activeInfo.DailyActiveValue += taskData.Active;
                    break;
                case 2:
                    activeInfo.WeeklyActiveValue += taskData.Active;
                    break;
                default:
                    break;
            }

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_TASK_REFRESH", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// Flags the achievement through its config row's Kind; no activity points are added for
    /// achievements.
    /// </summary>
    void taskAchieveFetchAck(Msg msg)
    {
        CLPFDfdL_TaskAchieveFetchRewardAck ack = msg.Content as CLPFDfdL_TaskAchieveFetchRewardAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);
            }

            int taskId = int.Parse(msg["taskId"].ToString());
            var taskData = TTaskItemHelper.DataMap.Values.ToList().Where((TTaskConfig t) =>
            {
                return t.Id == taskId;
            }).ToList().Last();

            taskAchieveDic[taskData.Kind][taskId].CompleteFlag = true;

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_TASK_ACHIEVE_REFRESH", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// Appends the claimed active reward id to CompleteIdList; duplicates are not filtered.
    /// </summary>
    void taskActiveFetchAck(Msg msg)
    {
        CLPFDfdL_TaskFetchActiveRewardsAck ack = msg.Content as CLPFDfdL_TaskFetchActiveRewardsAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);
            }

            int taskId = int.Parse(msg["taskId"].ToString());
            activeInfo.CompleteIdList.Add(taskId);

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_TASK_REFRESH", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 昵称
    /// <summary>
    /// The new nickname comes from message context rather than the acknowledgement and is set on
    /// the player only on success. No client message is broadcast here.
    /// </summary>
    private void modifyNickNameAck(Msg msg)
    {
        CLPFDfdL_ModifyNicknameAck ack = msg.Content as CLPFDfdL_ModifyNicknameAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            string newNickName = msg["NickName"].ToString();
            SingleBratador<GameMainController>.Instance.Player.SetNickName(newNickName);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 摇号
    public void SendShakeNumberQueryInfoReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendShakeNumberQueryInfoReq();
    }

    public void SendShakeNumberActReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendShakeNumberActReq();
    }

    public void SendShakeNumberFetchRewardReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendShakeNumberFetchRewardReq();
    }

    public void SendShakeNumberFetchBoxRewardReq(int day)
    {
        SingleBratador<NetWorkcCon>.Instance.SendShakeNumberFetchBoxRewardReq(day);
    }

    /// <summary>
    /// Null until the first shakeNumberQueryAck; the Check methods and the act and box handlers use
    /// it without a null test.
    /// </summary>
    private ShakeNumberInfo shakeNumberInfo;

    public ShakeNumberInfo GetShakeNumberInfo()
    {
        return shakeNumberInfo;
    }
    /// <summary>
    /// Returns true when any of the seven box states is not 1, which includes unused slots set to
    /// 2. Only when all seven are 1 does the fetched flag decide: 1 gives false and anything else
    /// gives true.
    /// </summary>
    public bool CheckShakeNumberInfo()
    {
        bool flag = false;
        foreach (int boxState in shakeNumberInfo.BoxStateList)
        {
            if (boxState != 1)
            {
                flag = true;
                break;
            }
        }
        if (flag)
        {
            return true;
        }
        if (shakeNumberInfo.FetchedFlag == 1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Red-dot rule: ActFlag 0, any box in state 0, or FetchedFlag 0 each give true. FetchedFlag 2,
    /// which the query handler sets while fewer than seven numbers exist, does not.
    /// </summary>
    public bool CheckShakeNumberRedDot()
    {
        if (shakeNumberInfo.ActFlag == 0)
        {
            return true;
        }

        bool flag = false;
        foreach (int boxState in shakeNumberInfo.BoxStateList)
        {
            if (boxState == 0)
            {
                flag = true;
                break;
            }
        }
        if (flag)
        {
            return true;
        }

        if (shakeNumberInfo.FetchedFlag == 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Expands the server array into exactly seven slots. Each sbyte packs two decimal digits: the
    /// tens digit is the box state and the units digit the number. 15 gives state 1 and number 5,
    /// and 3 is padded to 03, giving state 0 and number 3. Slots at or beyond shake_number_len get
    /// number 0 and state 2.
    /// </summary>
    private void shakeNumberQueryAck(Msg msg)
    {
        CLPFDfdL_ShakeNumberQueryInfoAck ack = msg.Content as CLPFDfdL_ShakeNumberQueryInfoAck;
        int len = ack.shake_number_len;
        sbyte[] arrs = ack.shake_number_array;
        List<int> numberList = new List<int>();
        List<int> boxStateList = new List<int>();
        for (int i = 0; i < 7; i++)
        {
            int day = 0;
            int boxState = 2;
            if (i < len)
            {
                string dayString = arrs[i].ToString();
                dayString = dayString.Length > 1 ? dayString : "0" + dayString;
                day = int.Parse(dayString[1].ToString());
                boxState = int.Parse(dayString[0].ToString());
            }
            numberList.Add(day);
            boxStateList.Add(boxState);
        }

        // The server's fetched flag is used only once seven numbers exist; before that it is
        // forced to 2.
        int fetchedFlag = ack.shake_number_len >= 7 ? ack.shake_number_fetched : 2;

        shakeNumberInfo = new ShakeNumberInfo(len, numberList, boxStateList, ack.shake_number_act_flag, fetchedFlag);
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SHAKENUMBER_QUERY_ACK", this);
    }

    /// <summary>
    /// Fills the next slot locally: with NumberLength 3 the length becomes 4, and index 3 receives
    /// the number with box state 0. Reaching 7 sets FetchedFlag to 0, which turns the red dot on.
    /// The slot lists hold seven entries, so this requires NumberLength below 7 beforehand.
    /// </summary>
    private void shakeNumberActAck(Msg msg)
    {
        CLPFDfdL_ShakeNumberActAck ack = msg.Content as CLPFDfdL_ShakeNumberActAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            shakeNumberInfo.NumberLength += 1;
            shakeNumberInfo.NumberList[shakeNumberInfo.NumberLength - 1] = ack.number;
            shakeNumberInfo.BoxStateList[shakeNumberInfo.NumberLength - 1] = 0;
            shakeNumberInfo.ActFlag = 1;
            if (shakeNumberInfo.NumberLength == 7)
            {
                shakeNumberInfo.FetchedFlag = 0;
            }

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SHAKENUMBER_REFRESH", this, "CLPFDfdL_ShakeNumberActAck");
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// Credits a positive currency delta as item 0/2, then sets FetchedFlag to 1 on any success.
    /// </summary>
    private void shakeNumberFetchRewardAck(Msg msg)
    {
        CLPFDfdL_ShakeNumberFetchRewardAck ack = msg.Content as CLPFDfdL_ShakeNumberFetchRewardAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            long moneyCount = ack.currency_delta;

            if (moneyCount > 0)
            {
                ItemInfo[] itemInfo = new ItemInfo[]
            {
                new ItemInfo(0, 2, moneyCount)
            };

                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(itemInfo, null);
            }

            shakeNumberInfo.FetchedFlag = 1;

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SHAKENUMBER_REFRESH", this, "CLPFDfdL_ShakeNumberFetchRewardAck");
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// The day from message context is used directly as a zero-based slot index, so it must be
    /// between 0 and 6. That slot's box state becomes 1.
    /// </summary>
    private void shakeNumberFetchBoxAck(Msg msg)
    {
        CLPFDfdL_ShakeNumberFetchBoxRewardAck ack = msg.Content as CLPFDfdL_ShakeNumberFetchBoxRewardAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);
            }

            int day = int.Parse(msg["day"].ToString());
            shakeNumberInfo.BoxStateList[day] = 1;

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_SHAKENUMBER_REFRESH", this, "CLPFDfdL_ShakeNumberFetchBoxRewardAck");
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 惠民金
    public void SendWelfarePigQueryReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendWelfarePigQueryReq();
    }

    public void SendWelfarePigFetchMaterialReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendWelfarePigFetchMaterialReq();
    }

    public void SendWelfarePigBrokenReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendWelfarePigBrokenReq();
    }

    public void SendWelfarePigSearchReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendWelfarePigSearchReq();
    }

    /// <summary>
    /// Null until onWelfarePigQueryAck; GetWelfarePigLeftTime and the fetch and search handlers
    /// read it without a check.
    /// </summary>
    private WelfarePigInfo welfarePigInfo;

    public WelfarePigInfo GetWelfarePigInfo()
    {
        return welfarePigInfo;
    }

    /// <summary>
    /// Milliseconds from server time to ExpireTime, which is stored in seconds; the result is
    /// negative once expired. An expiry 90 seconds ahead returns 90000.
    /// </summary>
    public double GetWelfarePigLeftTime()
    {
        DateTime expireTime = TimeController.ConvertTimestampToLocalDateTime(welfarePigInfo.ExpireTime * 1000ul);
        DateTime serverTime = TimeController.GetServerDateTime();
        return (expireTime - serverTime).TotalMilliseconds;
    }

    void onWelfarePigQueryAck(Msg msg)
    {
        CLPFDfdL_WelfarePigQueryInfoAck ack = msg.Content as CLPFDfdL_WelfarePigQueryInfoAck;
        // Replaces the cached info on every query, and the fifth constructor value is always 0
        // here.
        welfarePigInfo = new WelfarePigInfo(ack.welfare, ack.expire_time, ack.is_fetched, ack.is_broken, 0);
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_WELFAREPIG_QUERY_ACK", this);
    }

    /// <summary>
    /// The single rewarded item is credited and IsFetched is set to 1 locally, without a re-query.
    /// </summary>
    void onWelfarePigFetchMaterialAck(Msg msg)
    {
        CLPFDfdL_WelfarePigFetchMaterialAck ack = msg.Content as CLPFDfdL_WelfarePigFetchMaterialAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] itemArr = new ItemInfo[]{
                new ItemInfo(ack.item.item_id,ack.item.item_sub_id,ack.item.item_count),
            };
            SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(itemArr, null);

            welfarePigInfo.IsFetched = 1;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_WELFAREPIG_FETCHMATERIAL_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// CLIENT_WELFAREPIG_BROKEN_ACK carries the acknowledgement on both paths and no hint is shown
    /// for failures, so listeners must check errcode. A positive currency delta is credited as item
    /// 0/2 first, and welfarePigInfo is not changed.
    /// </summary>
    void onWelfarePigBrokenAck(Msg msg)
    {
        CLPFDfdL_WelfarePigBrokenAck ack = msg.Content as CLPFDfdL_WelfarePigBrokenAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            long moneyCount = ack.currency_delta;

            if (moneyCount > 0)
            {
                ItemInfo[] itemInfo = new ItemInfo[]
            {
                new ItemInfo(0, 2, moneyCount)
            };

                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(itemInfo, null);
            }
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_WELFAREPIG_BROKEN_ACK", this, ack);
        }
        else
        {
            {
                SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_WELFAREPIG_BROKEN_ACK", this, ack);
            }
        }
    }

    /// <summary>
    /// Errcode 0 overwrites Welfare with the delta and increments BrokenCount. Errcode 2 changes
    /// nothing and shows no hint, and every other code shows the server hint. The broadcast with
    /// the acknowledgement happens in all three cases.
    /// </summary>
    void onWelfarePigSearchAck(Msg msg)
    {
        CLPFDfdL_WelfarePigSearchAck ack = msg.Content as CLPFDfdL_WelfarePigSearchAck;
        sbyte errcode = ack.errcode;
        switch (errcode)
        {
            case 0:
                welfarePigInfo.Welfare = ack.currency_delta;
                welfarePigInfo.BrokenCount++;
                break;
            case 2:
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                break;
        }

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_WELFAREPIG_SEARCH_ACK", this, ack);
    }
    #endregion

    #region 投资之oo
    public void SendInvestGunQueryInfoReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendInvestGunQueryInfoReq();
    }

    /// <summary>
    /// Null until onInvestGunQueryAck; CheckInvestGunRedDot, SendInvestGunBuyReq and
    /// InvestGunBuySuccess use it directly.
    /// </summary>
    private InvestGunInfo investGunInfo;

    public InvestGunInfo GetInvestGunInfo()
    {
        return investGunInfo;
    }
    /// <summary>
    /// Two-stage rule. While MaxRechargeId differs from the Id of the last recharge config row, the
    /// result is true. Otherwise it is true if any reward row with Id at or below MaxGunValue is
    /// missing from FinishedList. With MaxGunValue 3 and FinishedList {1, 2}, row 3 makes it true.
    /// </summary>
    public bool CheckInvestGunRedDot()
    {
        bool flag = false;
        // Last takes the final value that DataMap.Values enumerates, so the comparison relies on
        // the highest id coming last.
        int rechargeMax = TRechargeRewardHelper.DataMap.Values.ToList().Last().Id;
        if (investGunInfo.MaxRechargeId != rechargeMax)
        {
            flag = true;
            return flag;
        }
        List<TRewardNormalConfig> rechargeRewardList = THammerRewardHelper.DataMap.Values
        .Where((TRewardNormalConfig a) =>
        {
            return a.Id <= investGunInfo.MaxGunValue;
        }).ToList();
        foreach (var rechargeData in rechargeRewardList)
        {
            if (!investGunInfo.FinishedList.Contains(rechargeData.Id))
            {
                flag = true;
                break;
            }
        }

        return flag;
    }

    /// <summary>
    /// Purchases go in a fixed order: id 1 opens the panel only when MaxRechargeId is 0, and id 2
    /// only when it is 1; any other combination does nothing. The price row is found by id, and its
    /// RMB is scaled by 0.01.
    /// </summary>
    public void SendInvestGunBuyReq(int id)
    {
        if (id == 1 && investGunInfo.MaxRechargeId == 0)
        {
            TRechargeRewardConfig row = TRechargeRewardHelper.DataMap.Values.Where((TRechargeRewardConfig a) =>
            {
                return a.Id == id;
            }).ToList().Last();

            int price = row.RMB;
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.PMoneyUI, new
            {
                Price = price * 0.01,
                Name = "新手投资",
                ShopId = id,
                ContentType = 5,
            });
        }
        else if (id == 2 && investGunInfo.MaxRechargeId == 1)
        {
            TRechargeRewardConfig row = TRechargeRewardHelper.DataMap.Values.Where((TRechargeRewardConfig a) =>
            {
                return a.Id == id;
            }).ToList().Last();

            int price = row.RMB;
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.PMoneyUI, new
            {
                Price = price * 0.01,
                Name = "新手投资",
                ShopId = id,
                ContentType = 5,
            });
        }
    }

    /// <summary>
    /// Advances MaxRechargeId by one locally after payment, from 0 to 1 and then from 1 to 2, which
    /// unlocks the next branch of SendInvestGunBuyReq.
    /// </summary>
    public void InvestGunBuySuccess()
    {
        investGunInfo.MaxRechargeId += 1;

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_INVEST_GUN_BUY_NTF", this);
    }

    public void SendInvestGunFetchRewardReq(int gunValue)
    {
        SingleBratador<NetWorkcCon>.Instance.SendInvestGunFetchRewardReq(gunValue);
    }
    #endregion

    #region 投资之出海
    public void SendInvestCostQueryInfoReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendInvestCostQueryInfoReq();
    }

    private InvestCostInfo investCostInfo;

    public InvestCostInfo GetInvestCostInfo()
    {
        return investCostInfo;
    }

    /// <summary>
    /// True while not yet recharged. After that it is true if any reward row with NeedCurrencyCost
    /// at or below TotalCost is missing from FinishedList. With TotalCost 5000, rows needing 1000
    /// and 5000 qualify and a row needing 8000 does not.
    /// </summary>
    public bool CheckInvestCostRedDot()
    {
        bool flag = false;
        if (investCostInfo.IsRecharged == 0)
        {
            flag = true;
            return flag;
        }
        List<TRewardConfig> rechargeRewardList = TRewardConfigHelper.DataMap.Values
        .Where((TRewardConfig a) =>
        {
            return a.NeedCurrencyCost <= investCostInfo.TotalCost;
        }).ToList();
        foreach (var rechargeData in rechargeRewardList)
        {
            if (!investCostInfo.FinishedList.Contains(rechargeData.Id))
            {
                flag = true;
                break;
            }
        }

        return flag;
    }

    public void SendInvestCostBuyReq()
    {
        TGameGlobalConfig row = TGameHelper.GetRow(1);
        // Integer division by 100 gives the panel a whole number: 3000 becomes 30 and 2999 becomes
        // 29.
        int price = row.InvestCostRechargePrice / 100;
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.PMoneyUI, new
        {
            Price = price,
            Name = "出海保险",
            ShopId = 1,
            ContentType = 6,
        });
    }

    /// <summary>
    /// Local update after payment; CheckInvestCostRedDot then moves to its reward stage.
    /// </summary>
    public void InvestCostBuySuccess()
    {
        investCostInfo.IsRecharged = 1;

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_INVEST_COST_BUY_NTF", this);
    }

    public void SendInvestCostFetchRewardReq(int rewardId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendInvestCostFetchRewardReq(rewardId);
    }
    #endregion

    #region 投资回包
    /// <summary>
    /// Replaces the cached gun-investment state as a whole from the reply.
    /// </summary>
    void onInvestGunQueryAck(Msg msg)
    {
        CLPFDfdL_InvestGunQueryInfoAck ack = msg.Content as CLPFDfdL_InvestGunQueryInfoAck;
        investGunInfo = new InvestGunInfo(ack.max_recharge_id, ack.max_gun_value, ack.finished_array);
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_INVEST_GUN_QUERY_ACK", this);
    }

    /// <summary>
    /// The claimed gun value from message context is appended to FinishedList, which
    /// CheckInvestGunRedDot compares with reward row ids.
    /// </summary>
    void onInvestGunFetchRewardAck(Msg msg)
    {
        CLPFDfdL_InvestGunFetchRewardAck ack = msg.Content as CLPFDfdL_InvestGunFetchRewardAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);
            }

            int gunValue = int.Parse(msg["gunValue"].ToString());
            investGunInfo.FinishedList.Add(gunValue);

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_INVEST_GUN_FETCH_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    /// <summary>
    /// Replaces the cached cost-investment state as a whole from the reply.
    /// </summary>
    void onInvestCostQueryAck(Msg msg)
    {
        CLPFDfdL_InvestCostQueryInfoAck ack = msg.Content as CLPFDfdL_InvestCostQueryInfoAck;
        investCostInfo = new InvestCostInfo(ack.is_recharged, ack.total_currency_cost, ack.finished_array);

        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_INVEST_COST_QUERY_ACK", this);
    }

    /// <summary>
    /// Appends the claimed reward id from message context to FinishedList, which
    /// CheckInvestCostRedDot reads.
    /// </summary>
    void onInvestCostFetchAck(Msg msg)
    {
        CLPFDfdL_InvestCostFetchRewardAck ack = msg.Content as CLPFDfdL_InvestCostFetchRewardAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);
            }

            int rewardId = int.Parse(msg["rewardId"].ToString());
            investCostInfo.FinishedList.Add(rewardId);

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_INVEST_COST_FETCH_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 实物兑换
    public void SendRealGoodsQueryAddressReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendRealGoodsQueryAddressReq();
    }

    public void SendRealGoodsCreateOrderReq(int goodsId, string name, string phone, string address)
    {
        SingleBratador<NetWorkcCon>.Instance.SendRealGoodsCreateOrderReq(goodsId, name, phone, address);
    }

    public void SendRealGoodsQueryExchangeLogReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendRealGoodsQueryExchangeLogReq();
    }
    /// <summary>
    /// Address and log replies go to listeners as they are, with no cache and no errcode check
    /// here.
    /// </summary>
    void realGoodsQueryAddressAck(Msg msg)
    {
        CLPFDfdL_RealGoodsQueryAddressAck ack = msg.Content as CLPFDfdL_RealGoodsQueryAddressAck;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REALGOODS_ADD_QUERY_ACK", this, ack);
    }
    /// <summary>
    /// On success listeners get the acknowledgement first. The ordered goods id from message
    /// context then bumps the real-goods buy count, which either sends CLIENT_SHOP_REFRESH or
    /// re-queries all buy counts.
    /// </summary>
    void realGoodsCreateOrderAck(Msg msg)
    {
        CLPFDfdL_RealGoodsCreateOrderAck ack = msg.Content as CLPFDfdL_RealGoodsCreateOrderAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REALGOODS_CREATEORDER_ACK", this, ack);
            int shopid = int.Parse(msg["GoodsId"].ToString());
            SetRealgoodsBuyCountData(shopid);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    void realGoodsQueryExchangeLogAck(Msg msg)
    {
        CLPFDfdL_RealGoodsQueryExchangeLogAck ack = msg.Content as CLPFDfdL_RealGoodsQueryExchangeLogAck;
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_REALGOODS_LOG_QUERY_ACK", this, ack);
    }
    #endregion


    #region 引导
    public void CheckFishingGuide(int step)
    {

    }

    public void SendGuideDataQueryReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuideDataQueryReq();
    }

    public void SendGuideDataActRpt(int flag)
    {
        SingleBratador<NetWorkcCon>.Instance.SendGuideDataActRpt(flag);
    }


    private List<int> finishedGuideFlagList;
    /// <summary>
    /// Replaces the finished guide flags with the server's list; flag_array must be non-null for
    /// ToList.
    /// </summary>
    void onGuideDataQueryAck(Msg msg)
    {
        CLPFDfdL_GuideDataQueryAck ack = msg.Content as CLPFDfdL_GuideDataQueryAck;
        int[] flagArr = ack.flag_array;
        finishedGuideFlagList = flagArr.ToList();
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_GUIDE_QUERY_ACK", this);
    }


    #endregion

    #region 新手大礼包
    public void SendFirstPackageFetchReq(int bet)
    {
        SingleBratador<NetWorkcCon>.Instance.SendFirstPackageFetchReq(bet);
    }
    /// <summary>
    /// Marks the first package as fetched before errcode is examined, so the player flag is written
    /// whatever the outcome, and no hint is shown for a failure. On success with items, SetItemData
    /// gets a callback that calls CheckFishingGuide(1).
    /// </summary>
    void onFirstPackageFetchAck(Msg msg)
    {
        CLPFDfdL_FirstPackageFetchAck ack = msg.Content as CLPFDfdL_FirstPackageFetchAck;
        SingleBratador<GameMainController>.Instance.Player.FetchedFirstPackage = (int)Platform2game.FetchedFirstPackage.DidFetched;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, delegate
                {
                    CheckFishingGuide(1);
                });
            }
        }
    }
    #endregion

    #region 兑换码
    public void SendCdkeyFetchRewardReq(string code)
    {
        SingleBratador<NetWorkcCon>.Instance.SendCdkeyFetchRewardReq(code);
    }

    void onCdkeyFetchRewardAck(Msg msg)
    {
        CLPFDfdL_CdkeyFetchRewardAck ack = msg.Content as CLPFDfdL_CdkeyFetchRewardAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            ItemInfo[] items = null;
            if (ack.item_len > 0)
            {
                items = new ItemInfo[ack.item_len];
                for (int i = 0; i < ack.item_len; i++)
                {
                    CLPFDfdL_ItemInfo item = ack.items[i];
                    items[i] = new ItemInfo(item.item_id, item.item_sub_id, item.item_count);
                }
                SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(items, null);
            }

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_CDKEY_FETCH_REWARD_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region  账号绑定 注销
    public void SendAccountBindStateReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendAccountBindStateReq();
    }

    /// <summary>
    /// Membership test on the list from the last bind-state reply plus later bind and unbind
    /// results. The list is empty until then, so every type reads as unbound.
    /// </summary>
    public bool CheckAccountBindState(int bindType)
    {
        return accountBindStateList.Contains(bindType);
    }

    private List<int> accountBindStateList = new List<int>();

    /// <summary>
    /// Replaces the list only on success. CLIENT_ACCOUNT_BIND_STATE_ACK is sent in both cases and
    /// no hint is shown on failure, so after a failure listeners see the previous list.
    /// </summary>
    void onAccountBindStateAck(Msg msg)
    {
        CLPFDfdL_AccountBindStateAck ack = msg.Content as CLPFDfdL_AccountBindStateAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            accountBindStateList.Clear();
            for (int i = 0; i < ack.bind_type_length; i++)
            {
                accountBindStateList.Add((int)(ack.bind_type_array[i]));
            }
        }
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ACCOUNT_BIND_STATE_ACK", this);
    }

    public void SendAccountPhoneBindReq(string phone, string smsAppKey, string smsZone, string smsCode, string password)
    {
        SingleBratador<NetWorkcCon>.Instance.SendAccountPhoneBindReq(phone, smsAppKey, smsZone, smsCode, password);
    }

    /// <summary>
    /// The phone number comes from message context and is written to the player only on success.
    /// </summary>
    void onAccountPhoneBindAck(Msg msg)
    {
        CLPFDfdL_AccountPhoneBindAck ack = msg.Content as CLPFDfdL_AccountPhoneBindAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            string phone = msg["Phone"].ToString();
            SingleBratador<GameMainController>.Instance.Player.Phone = phone;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ACCOUNT_PHONE_BIND_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendAccountPhoneChange1Req(string phone, string smsAppKey, string smsZone, string smsCode)
    {
        SingleBratador<NetWorkcCon>.Instance.SendAccountPhoneChange1Req(phone, smsAppKey, smsZone, smsCode);
    }

    /// <summary>
    /// First step of a phone change: success only broadcasts. The player's Phone is updated after
    /// the second step, in onAccountPhoneChange2Ack.
    /// </summary>
    void onAccountPhoneChange1Ack(Msg msg)
    {
        CLPFDfdL_AccountPhoneChange1Ack ack = msg.Content as CLPFDfdL_AccountPhoneChange1Ack;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ACCOUNT_PHONE_CHANGE1_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendAccountPhoneChange2Req(string phone, string smsAppKey, string smsZone, string smsCode)
    {
        SingleBratador<NetWorkcCon>.Instance.SendAccountPhoneChange2Req(phone, smsAppKey, smsZone, smsCode);
    }

    void onAccountPhoneChange2Ack(Msg msg)
    {
        CLPFDfdL_AccountPhoneChange2Ack ack = msg.Content as CLPFDfdL_AccountPhoneChange2Ack;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            string phone = msg["Phone"].ToString();
            SingleBratador<GameMainController>.Instance.Player.Phone = phone;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ACCOUNT_PHONE_CHANGE2_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendAccountUniformBindReq(string phone, string smsAppKey, string smsZone, string smsCode, byte type, string token)
    {
        SingleBratador<NetWorkcCon>.Instance.SendAccountUniformBindReq(phone, smsAppKey, smsZone, smsCode, type, token);
    }

    /// <summary>
    /// The bound type from message context is parsed as a byte and added. List.Add does not check
    /// for an existing entry, so binding the same type twice leaves two entries.
    /// </summary>
    void onAccountUniformBindAck(Msg msg)
    {
        CLPFDfdL_AccountUniformBindAck ack = msg.Content as CLPFDfdL_AccountUniformBindAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            byte type = byte.Parse(msg["Type"].ToString());
            accountBindStateList.Add(type);
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ACCOUNT_UNIFORM_BIND_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendAccountUniformUnbindReq(string phone, string smsAppKey, string smsZone, string smsCode, byte type)
    {
        SingleBratador<NetWorkcCon>.Instance.SendAccountUniformUnbindReq(phone, smsAppKey, smsZone, smsCode, type);
    }

    /// <summary>
    /// List.Remove drops only the first matching entry and does nothing for a type that is absent.
    /// </summary>
    void onAccountUniformUnbindAck(Msg msg)
    {
        CLPFDfdL_AccountUniformUnbindAck ack = msg.Content as CLPFDfdL_AccountUniformUnbindAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            byte type = byte.Parse(msg["Type"].ToString());
            accountBindStateList.Remove(type);
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ACCOUNT_UNIFORM_UNBIND_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion


    #region 保险柜
    /// <summary>
    /// Bank contents, rebuilt on each item query and patched by the store, fetch and send replies,
    /// which match entries by ItemID and ItemSubID. The log list is replaced on each log query.
    /// </summary>
    private List<ItemInfo> bankItemInfoList = new List<ItemInfo>();
    private List<CLPFDfdL_BankItemLogInfo> bankItemLogInfoList = new List<CLPFDfdL_BankItemLogInfo>();
    public List<ItemInfo> GetBankItemInfoList()
    {
        return bankItemInfoList;
    }
    public List<CLPFDfdL_BankItemLogInfo> GetBankItemLogInfoList()
    {
        return bankItemLogInfoList;
    }

    /// <summary>
    /// Holds the last password confirmed by init, verify, modify or reset, taken from message
    /// context. It is empty until then and after ClearBankPassword.
    /// </summary>
    private string bankPassword = string.Empty;
    public string GetBankPassword()
    {
        return bankPassword;
    }
    public void ClearBankPassword()
    {
        bankPassword = string.Empty;
    }
    public void SendBankPasswordInitReq(string password)
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankPasswordInitReq(password);
    }

    /// <summary>
    /// Success also sets BankPasswordFlag to 1 on the player, alongside caching the password.
    /// </summary>
    void onBankPasswordInitAck(Msg msg)
    {
        CLPFDfdL_BankPasswordInitAck ack = msg.Content as CLPFDfdL_BankPasswordInitAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            SingleBratador<GameMainController>.Instance.Player.BankPasswordFlag = 1;
            bankPassword = msg["Password"].ToString();
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_PASSWORD_INIT_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendBankPasswordVerifyReq(string password)
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankPasswordVerifyReq(password);
    }

    void onBankPasswordVerifyAck(Msg msg)
    {
        CLPFDfdL_BankPasswordVerifyAck ack = msg.Content as CLPFDfdL_BankPasswordVerifyAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            bankPassword = msg["Password"].ToString();
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_PASSWORD_VERIFY_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendBankPasswordModifyReq(string oldPassword, string newPassword)
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankPasswordModifyReq(oldPassword, newPassword);
    }

    void onBankPasswordModifyAck(Msg msg)
    {
        CLPFDfdL_BankPasswordModifyAck ack = msg.Content as CLPFDfdL_BankPasswordModifyAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            bankPassword = msg["Password"].ToString();
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_PASSWORD_MODIFY_ACK", this);
            SingleBratador<GameMainController>.Instance.CreateHintMsg("密码修改成功");
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendBankPasswordResetReq(string phone, string smsAppKey, string smsZone, string smsCode, string password)
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankPasswordResetReq(phone, smsAppKey, smsZone, smsCode, password);
    }

    void onBankPasswordResetAck(Msg msg)
    {
        CLPFDfdL_BankPasswordResetAck ack = msg.Content as CLPFDfdL_BankPasswordResetAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            bankPassword = msg["Password"].ToString();
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_PASSWORD_RESET_ACK", this);
            SingleBratador<GameMainController>.Instance.CreateHintMsg("密码修改成功");
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendBankItemQueryReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankItemQueryReq();
    }

    /// <summary>
    /// Clears before refilling, so an empty reply leaves an empty list. The foreach reads
    /// ack.items, which must be non-null whenever item_len is above 0.
    /// </summary>
    void onBankItemQueryAck(Msg msg)
    {
        CLPFDfdL_BankItemQueryAck ack = msg.Content as CLPFDfdL_BankItemQueryAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            bankItemInfoList.Clear();
            if (ack.item_len > 0)
            {
                foreach (var item in ack.items)
                {
                    bankItemInfoList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
                }
            }
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_ITEM_QUERY_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendBankItemStoreReq(int itemId, int itemSubId, long count)
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankItemStoreReq(itemId, itemSubId, count);
    }
    /// <summary>
    /// Merges the stored item from message context into the cache. An entry with the same ItemID
    /// and ItemSubID has its count raised, so 500 plus 200 gives 700; otherwise a new entry is
    /// appended.
    /// </summary>
    void onBankItemStoreAck(Msg msg)
    {
        CLPFDfdL_BankItemStoreAck ack = msg.Content as CLPFDfdL_BankItemStoreAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            CLPFDfdL_ItemInfo item = msg["Item"] as CLPFDfdL_ItemInfo;
            ItemInfo info = bankItemInfoList.Find((a) =>
            {
                return a.ItemID == item.item_id && a.ItemSubID == item.item_sub_id;
            });
            if (object.ReferenceEquals(info, null))
            {
                bankItemInfoList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
            }
            else
            {
                info.ItemCount += item.item_count;
            }

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_ITEM_STORE_ACK", this);
            SingleBratador<GameMainController>.Instance.CreateHintMsg("存入成功");
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendBankItemFetchReq(int itemId, int itemSubId, long count)
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankItemFetchReq(itemId, itemSubId, count);
    }
    /// <summary>
    /// Subtracts the fetched count from the matching entry, so 700 minus 200 leaves 500. Entries
    /// that reach zero stay in the list.
    /// </summary>
    void onBankItemFetchAck(Msg msg)
    {
        CLPFDfdL_BankItemFetchAck ack = msg.Content as CLPFDfdL_BankItemFetchAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            CLPFDfdL_ItemInfo item = msg["Item"] as CLPFDfdL_ItemInfo;
            ItemInfo info = bankItemInfoList.Find((a) =>
            {
                return a.ItemID == item.item_id && a.ItemSubID == item.item_sub_id;
            });
            if (object.ReferenceEquals(info, null))
            {
                bankItemInfoList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
            }
            else
            {
                info.ItemCount -= item.item_count;
            }

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_ITEM_FETCH_ACK", this);
            SingleBratador<GameMainController>.Instance.CreateHintMsg("取出成功");
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendBankItemSendReq(int itemId, int itemSubId, long count, int userId)
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankItemSendReq(itemId, itemSubId, count, userId);
    }
    /// <summary>
    /// Same bookkeeping as a fetch: the sent count is subtracted from the matching entry.
    /// </summary>
    void onBankItemSendAck(Msg msg)
    {
        CLPFDfdL_BankItemSendAck ack = msg.Content as CLPFDfdL_BankItemSendAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            CLPFDfdL_ItemInfo item = msg["Item"] as CLPFDfdL_ItemInfo;
            ItemInfo info = bankItemInfoList.Find((a) =>
            {
                return a.ItemID == item.item_id && a.ItemSubID == item.item_sub_id;
            });
            if (object.ReferenceEquals(info, null))
            {
                bankItemInfoList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
            }
            else
            {
                info.ItemCount -= item.item_count;
            }

            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_ITEM_SEND_ACK", this);
            SingleBratador<GameMainController>.Instance.CreateHintMsg("赠送成功");
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendBankItemLogQueryReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendBankItemLogQueryReq();
    }

    /// <summary>
    /// On success replaces the log list with a copy of log_array.
    /// </summary>
    void onBankItemLogQueryAck(Msg msg)
    {
        CLPFDfdL_BankItemLogQueryAck ack = msg.Content as CLPFDfdL_BankItemLogQueryAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            bankItemLogInfoList = ack.log_array.ToList();
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_BANK_ITEM_LOG_QUERY_ACK", this);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

    #region 代理系统
    /// <summary>
    /// Agent data cached from the four agent replies: the summary values, the sub-account amount
    /// summary, the paged contribution list and the per-user recharge lists.
    /// </summary>
    private string agentParams = string.Empty;
    private int agentCurrentAssets = 0;
    private int agentTodayAssets = 0;
    private int agentHistoryAssets = 0;
    private int agentSubAccountAmount = 0;
    private CLPFDfdL_AgentSubAccountAmountInfo[] agentSubAccountAmountInfo;
    private List<CLPFDfdL_AgentContributionInfo> agentsList = new List<CLPFDfdL_AgentContributionInfo>();
    private Dictionary<int, List<CLPFDfdL_AgentRechargeInfo>> agentContributionDic = new Dictionary<int, List<CLPFDfdL_AgentRechargeInfo>>();

    public string GetAgentParams()
    {
        return agentParams;
    }

    public int GetAgentCurrentAssets()
    {
        return agentCurrentAssets;
    }

    public int GetAgentTodayAssets()
    {
        return agentTodayAssets;
    }

    public int GetAgentHistoryAssets()
    {
        return agentHistoryAssets;
    }

    public int GetAgentSubAccountAmount()
    {
        return agentSubAccountAmount;
    }

    public CLPFDfdL_AgentSubAccountAmountInfo[] GetAgentSubAccountAmountInfo()
    {
        return agentSubAccountAmountInfo;
    }

    public List<CLPFDfdL_AgentContributionInfo> GetAgentSubAccountList()
    {
        return agentsList;
    }

    /// <summary>
    /// Indexer lookup; throws KeyNotFoundException for a user whose recharge list has not been
    /// received.
    /// </summary>
    public List<CLPFDfdL_AgentRechargeInfo> GetAgentContributionList(int userId)
    {
        return agentContributionDic[userId];
    }

    public void SendAgentQueryInfoReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendAgentQueryInfoReq();
    }

    /// <summary>
    /// Unlike the other handlers, the agent handlers broadcast with null as sender.
    /// </summary>
    void onAgentQueryInfoAck(Msg msg)
    {
        CLPFDfdL_AgentQueryInfoAck ack = msg.Content as CLPFDfdL_AgentQueryInfoAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            agentParams = ack.url_params;
            agentCurrentAssets = ack.current_assets;
            agentTodayAssets = ack.today_assets;
            agentHistoryAssets = ack.history_assets;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_AGENT_QUERY_INFO_ACK", null);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendAgentQuerySubAccountAmountReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendAgentQuerySubAccountAmountReq();
    }

    void onAgentQuerySubAmountAck(Msg msg)
    {
        CLPFDfdL_AgentQuerySubAccountAmountAck ack = msg.Content as CLPFDfdL_AgentQuerySubAccountAmountAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            agentSubAccountAmount = ack.total_amount;
            agentSubAccountAmountInfo = ack.data_array;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_AGENT_QUERY_SUB_AMOUNT_ACK", null);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendAgentQueryContributionListReq(int page)
    {
        SingleBratador<NetWorkcCon>.Instance.SendAgentQueryContributionListReq(page);
    }

    /// <summary>
    /// Writes the page into agentsList from index page * 20: page 1 with 20 entries fills indices
    /// 20 to 39, overwriting existing slots and appending past the end. Pages are expected to
    /// arrive in order; if page 2 arrives while the list holds 20 entries, Add places them at 20 to
    /// 39. A shorter final page leaves any older entries beyond it in place.
    /// </summary>
    void onAgentQuerySubListAck(Msg msg)
    {
        CLPFDfdL_AgentQueryContributionListAck ack = msg.Content as CLPFDfdL_AgentQueryContributionListAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            int page = int.Parse(msg["Page"].ToString());
            CLPFDfdL_AgentContributionInfo[] infoArr = ack.data_array;
            int startIndex = page * 20;
            for (int i = startIndex; i < startIndex + infoArr.Length; i++)
            {
                if (agentsList.Count <= i)
                {
                    agentsList.Add(infoArr[i - startIndex]);
                }
                else
                {
                    agentsList[i] = infoArr[i - startIndex];
                }
            }
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_AGENT_QUERY_SUB_LIST_ACK", null);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }

    public void SendAgentQueryContributionUserReq(int userId, int page)
    {
        SingleBratador<NetWorkcCon>.Instance.SendAgentQueryContributionUserReq(userId, page);
    }

    /// <summary>
    /// Paging for one user's recharge list: page 0 clears any existing list for that user and other
    /// pages append. Pages must therefore be requested from 0 upward to avoid duplicates. The user
    /// id and page come from message context.
    /// </summary>
    void onAgentQueryUserAck(Msg msg)
    {
        CLPFDfdL_AgentQueryContributionUserAck ack = msg.Content as CLPFDfdL_AgentQueryContributionUserAck;
        sbyte errcode = ack.errcode;
        if (errcode == (sbyte)0)
        {
            int userId = int.Parse(msg["UserId"].ToString());
            int page = int.Parse(msg["Page"].ToString());
            CLPFDfdL_AgentRechargeInfo[] infoArr = ack.data_array;
            if (agentContributionDic.ContainsKey(userId))
            {
                if (page == 0)
                {
                    agentContributionDic[userId].Clear();
                }
            }
            else
            {
                agentContributionDic.Add(userId, new List<CLPFDfdL_AgentRechargeInfo>());
            }
            for (int i = 0; i < infoArr.Length; i++)
            {
                agentContributionDic[userId].Add(infoArr[i]);
            }
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_AGENT_QUERY_USER_ACK", null);
        }
        else
        {
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            }
        }
    }
    #endregion

}
