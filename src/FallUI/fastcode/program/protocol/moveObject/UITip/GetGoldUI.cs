/*
 * Builds a tabbed shop panel. On awake it groups the shown shop configs by TipType and collects
 * the tab toggles. On start it subscribes to player and shop messages, wires the buttons and fills
 * the balance texts. Selecting a tab, whether from SetUI, a toggle click or a shortage prompt,
 * stores curPage and then either renders that page or requests the buy counts so the later
 * CLIENT_SHOP_REFRESH message renders it. Rendering reuses or clones scroll-view rows and gives
 * each one its config and per-shop buy counts. Clicking a row checks its cost: RMB items open a
 * payment panel, and other items are checked against the player's balances first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;

public class GetGoldUI : BaseNormalUI
{
    #region 变量
    GameDefineModule module;

    ScrollRect scrollView;
    RectTransform rectScrollView;
    RectTransform togGroup;

    Button btnExchange;
    Button btnBag;

    Transform transNextVip;

    Text txtGoldNum;
    Text txtDiamondNum;
    Text txtIntegralNum;
    Text txtTicketNum;
    Button btnIntegralNum;
    Button btnTicketNum;

    Transform transTips;
    Text txtTips;
    Button btnCloseTips;

    /// <summary>
    /// Holds the shop configs with Show equal to 1, keyed by TipType and sorted by Id in OnAwake.
    /// refContentShow indexes this with the tab number, so each tab that can be selected needs a
    /// key here or the indexer throws.
    /// </summary>
    Dictionary<int, List<TSViewConfig>> dicShop;

    GameObject prefab;

    /// <summary>
    /// Holds the tab toggles in the child order of TogGroup. Tab number n maps to toggles[n - 1].
    /// </summary>
    Toggle[] toggles;

    int curSelectShopId;
    #endregion

    #region 属性
    /**当前显示使用的总管理对象*/
    private GameDefineModule Module
    {
        get
        {
            // Resolved from MsgModlManager on first access and reused afterwards.
            if (module == null) { module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>(); }
            return module;
        }
    }
    #endregion

    #region 公开方法

    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.GetGoldUI;
    }

    /// <summary>
    /// Holds the tab number currently shown. It starts at -1, so the first selection never matches
    /// it and always renders. onShopRefresh re-renders this page.
    /// </summary>
    private int curPage = -1;

    protected override int UIOrder
    {
        get
        {
            return 25;
        }
    }

    #endregion

    #region 生命

 
	ScrollRect ScrollView
    {
		get {
            // object.ReferenceEquals bypasses Unity's overloaded null check, so a cached component
            // that has been destroyed is still returned instead of being looked up again.
            if (object.ReferenceEquals(scrollView, null))
            {
                scrollView = Find("Content_Recharge/scrollView").GetComponent<ScrollRect>();
            }
            return scrollView;
        }
	}
	RectTransform RectScrollView
    {
		get {
            if (object.ReferenceEquals(rectScrollView, null))
            {
                rectScrollView = ScrollView.GetComponent<RectTransform>();
            }
            return rectScrollView;
        }
	}
	RectTransform TogGroup
    {
		get {
            if (object.ReferenceEquals(togGroup, null))
            {
                togGroup = Find("Content_Recharge/togGroup").GetComponent<RectTransform>();
            }
            return togGroup;
        }
	}
 
	
	Button BtnExchange
    {
		get {
            if (object.ReferenceEquals(btnExchange, null))
            {
                // Found by child name through GameObjTool rather than by a fixed path under
                // Content_Recharge like ScrollView and TogGroup.
                btnExchange = GameObjTool.GetTheChildComponent<Button>(this.gameObject, "ExchangeRecord");
            }
            return btnExchange;
        }
	}
	Button BtnBag
    {
		get {
            if (object.ReferenceEquals(btnBag, null))
            {
                btnBag = GameObjTool.GetTheChildComponent<Button>(this.gameObject, "BtnKnapsack");
            }
            return btnBag;
        }
	}
	Transform TransNextVip
    {
		get {
            if (object.ReferenceEquals(transNextVip, null))
            {
                transNextVip = GameObjTool.GetTheChildComponent<Transform>(this.gameObject, "NextVipArea");
            }
            return transNextVip;
        }
	} 
	public Text TxtGoldNum
    {
		get {
            // Uses Unity's overloaded ==, so a destroyed Text counts as null and is looked up
            // again.
            if (null == txtGoldNum)
            {
                txtGoldNum = GameObjTool.GetTheChildComponent<Text>(this.gameObject, "CoinShowText");
            }
            return txtGoldNum;
        }
	}

    public Text TxtDiamondNum
    {
        get
        {
            if (null == txtDiamondNum)
            {
                txtDiamondNum = GameObjTool.GetTheChildComponent<Text>(this.gameObject, "DiamondShowText");
            }
            return txtDiamondNum;
        }
    }


    public Text TxtIntegralNum
    {
        get
        {
            if (null == txtIntegralNum)
            {
                txtIntegralNum = GameObjTool.GetTheChildComponent<Text>(this.gameObject, "IntegralShowText");
            }
            return txtIntegralNum;
        }
    }
    

    public Text TxtTicketNum
	{
		get {
			if (null == txtTicketNum)
			{
				txtTicketNum = GameObjTool.GetTheChildComponent<Text>(this.gameObject,"TicketShowText");
			}
			return txtTicketNum;
		}
	}

    public Button BtnIntegralNum
    {
        get {
            if (null == btnIntegralNum)
            {
                btnIntegralNum = GameObjTool.GetTheChildComponent<Button>(this.gameObject, "IntegralShowButton");
            }
            return btnIntegralNum;
        }
    }

    public Button BtnTicketNum
    {
        get {
            if (null == btnTicketNum)
            {
                btnTicketNum = GameObjTool.GetTheChildComponent<Button>(this.gameObject, "TicketShowButton");
            }
            return btnTicketNum;
        }
    }

    public Transform TransTips
    {
        get
        {
            if (null == transTips)
            {
                transTips = GameObjTool.GetTheChildComponent<Transform>(this.gameObject, "ExplainUI");
            }
            return transTips;
        }
    }


    public Text TxtTips
    {
        get
        {
            if (null == txtTips)
            {
                txtTips = GameObjTool.GetTheChildComponent<Text>(this.gameObject, "TipsContent");
            }
            return txtTips;
        }
    }

    public Button BtnCloseTips
    {
        get {
            if (null == btnCloseTips)
            {
                btnCloseTips = GameObjTool.GetTheChildComponent<Button>(this.gameObject, "btnTipsClose");
            }
            return btnCloseTips;
        }
    }

    protected override void OnAwake()
    {
        // The row template is loaded once here. refContentShow clones it whenever the scroll view
        // has fewer rows than a page needs.
        prefab = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/GetMoneyInfo");



        dicShop = new Dictionary<int, List<TSViewConfig>>();
        foreach (var item in TSViewConfigHelper.DataMap.Values)
        {
            // Configs whose Show is not 1 never reach any page.
            if (item.Show != 1)
                continue;
            if (!dicShop.ContainsKey(item.TipType))
                dicShop[item.TipType] = new List<TSViewConfig>();
            dicShop[item.TipType].Add(item);

        }
        foreach (var info in dicShop.Values)
        {
            // Sorting by Id fixes the row order; for example, Ids 7, 3, 5 under one TipType are
            // shown as 3, 5, 7.
            info.Sort((a, b) => a.Id.CompareTo(b.Id));
        }

        // Toggle i is the i-th child of TogGroup, so the order of children in the hierarchy
        // decides which tab number each toggle stands for.
        int toggleCount = TogGroup.childCount;
        toggles = new Toggle[toggleCount];
        for (int i = 0; i < toggleCount; i++)
        {
            toggles[i] = TogGroup.GetChild(i).GetComponent<Toggle>();
        }

    }

    protected override void OnStart()
    {
        // Each listener added here is removed in OnRelease with the same handler, keeping the
        // subscriptions paired.
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_VIPLEVEL", onPlayerVIPLevel);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_SHOP_REFRESH", onShopRefresh);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_CURRENCY_CHANGED", onPlayerCurrencyChanged);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_DIAMOND_CHANGED", onPlayerDiamondChanged);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_INTEGRAL_CHANGED", onPlayerIntegralChanged);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_ITEM_CHANGED", onPlayerItemChanged);

        EventListener.Get(BtnBag).SetEventHandle(TouchTypeController.OnClick, onBtnBag, null);
        // The trailing argument reaches onBtnTips as args[0]: 1 fills and shows the integral
        // rules, and -1 hides the tips panel.
        EventListener.Get(BtnIntegralNum).SetEventHandle(TouchTypeController.OnClick, onBtnTips, null, 1);
        EventListener.Get(BtnCloseTips).SetEventHandle(TouchTypeController.OnClick, onBtnTips, null, -1);
        for (int i = 0, toggleCount = toggles.Length; i < toggleCount; i++)
        {
            // Tabs are numbered from 1, so index i passes i+1. onTogClick subtracts 1 again when
            // it indexes toggles.
            EventListener.Get(toggles[i].transform).SetEventHandle(TouchTypeController.OnClick, onTogClick, null, i+1);
        }
        refVipShow();

        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        // The texts are seeded from the player here. Later changes arrive through the NewValue
        // field of the change messages.
        TxtGoldNum.text = player.Currency.ToString();
        TxtDiamondNum.text = player.Diamond.ToString();
        TxtIntegralNum.text = player.Integral.ToString();
        ItemInfo ticket = player.GetItem(0, 6);
        // A null ticket item shows 0 instead of failing.
        TxtTicketNum.text = (object.ReferenceEquals(ticket, null) ? 0 : ticket.ItemCount).ToString();
    }

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_VIPLEVEL", onPlayerVIPLevel);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_SHOP_REFRESH", onShopRefresh);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_CURRENCY_CHANGED", onPlayerCurrencyChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_DIAMOND_CHANGED", onPlayerDiamondChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_INTEGRAL_CHANGED", onPlayerIntegralChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_ITEM_CHANGED", onPlayerItemChanged);
    }

    void onPlayerDiamondChanged(Msg msg)
    {
        TxtDiamondNum.text = msg["NewValue"].ToString();
    }

    void onPlayerCurrencyChanged(Msg msg)
    {
        TxtGoldNum.text = msg["NewValue"].ToString();
    }

    void onPlayerIntegralChanged(Msg msg)
    {
        TxtIntegralNum.text = msg["NewValue"].ToString();
    }

    void onPlayerItemChanged(Msg msg)
    {
        // The count is read again from the player rather than from the message.
        ItemInfo ticket = SingleLeon<GameMainController>.Instance.Player.GetItem(0, 6);
        TxtTicketNum.text = (object.ReferenceEquals(ticket, null) ? 0 : ticket.ItemCount).ToString();
    }

    void onPlayerVIPLevel(Msg msg)
    {
        refVipShow();
    }

    void onShopRefresh(Msg msg)
    {
        // Runs once the buy-count query has been answered and re-renders curPage, which must
        // already hold a valid tab number by then.
        refContentShow(curPage);
    }

    void onTogClick(GameObject listener, object eventData, params object[] args)
    {
        // args[0] is the 1-based tab number. It is unboxed with a cast, so it must be a boxed int.
        int tipType = (int)args[0];
        // Selecting the tab already shown does nothing, which avoids a second render.
        if (tipType == curPage) { return; }
        curPage = tipType;
        // Setting isOn keeps the toggle in step when the call comes from SetUI or goToThePage
        // rather than a real click.
        toggles[curPage - 1].isOn = true;
        // Only the set fetched with 0 is tested. When it is null, the counts are requested and
        // rendering waits for onShopRefresh; otherwise the page renders at once.
        DRAROZA.CLPFDfdL_ShopBuyCountItem[] shopDatas = Module.GetShopBuyCountData(0);
        if (object.ReferenceEquals(shopDatas, null))
        {
            Module.SendShopQueryBuyCountReq();
        }
        else
        {
            refContentShow(curPage);
        }
    }

    private void refContentShow(int tipType)
    {
        refRechargeUI(tipType);

        List<TSViewConfig> shops = dicShop[tipType];
        int dataCount = shops.Count;
        int itemCount = ScrollView.content.childCount;
        // Loops over the larger of the config count and the row count, so leftover rows are
        // visited too; for example, 3 configs and 5 rows give 5 passes, and rows 3 and 4 get a
        // null config.
        int max = Mathf.Max(dataCount, itemCount);
        DRAROZA.CLPFDfdL_ShopBuyCountItem[] onceDatas = Module.GetShopBuyCountData(0);
        DRAROZA.CLPFDfdL_ShopBuyCountItem[] dayResetDatas = Module.GetShopBuyCountData(1);
        DRAROZA.CLPFDfdL_ShopBuyCountItem[] repeatDatas = Module.GetShopBuyCountData(2);

        for (int i = 0; i < max; i++)
        {
            // Past the end of the list, item is null, and SetItemView then receives null with both
            // counts at 0.
            TSViewConfig item = dataCount > i ? shops[i] : null;

            Transform child = itemCount > i ? ScrollView.content.GetChild(i) : null;
            if (object.ReferenceEquals(child, null))
            {
                // A missing row is cloned from prefab. SetParent with false keeps the template's
                // local layout, and the ItemView is given the scroll rect.
                child = GameObject.Instantiate(prefab).transform;
                child.SetParent(ScrollView.content, false);
                var posScript = child.GetOrAddComponent<ItemView>();
                posScript.scrollRect = ScrollView;
            }
            int buyCount = 0;
            int dailyCount = 0;
            if (!object.ReferenceEquals(item, null))
            {
                // buyCount comes from onceDatas for every item. If several entries share a
                // shop_id, the last one wins, because ForEach keeps overwriting it.
                if (!object.ReferenceEquals(onceDatas, null))
                {
                    Array.ForEach(onceDatas, shopBuyCount =>
                    {
                        if (shopBuyCount.shop_id == item.ShopId)
                        {
                            buyCount = shopBuyCount.buy_count;
                        }
                    });
                }
                // dailyCount comes from dayResetDatas for ShopType 1 and from repeatDatas for any
                // other type. When ShopType is 1 but dayResetDatas is null, the else branch reads
                // repeatDatas instead.
                if (item.ShopType == 1 && !object.ReferenceEquals(dayResetDatas, null))
                {
                    Array.ForEach(dayResetDatas, dailyBuyCount =>
                    {
                        if (dailyBuyCount.shop_id == item.ShopId)
                        {
                            dailyCount = dailyBuyCount.buy_count;
                        }
                    });
                }
                else if (!object.ReferenceEquals(repeatDatas, null))
                {
                    Array.ForEach(repeatDatas, dailyBuyCount =>
                    {
                        if (dailyBuyCount.shop_id == item.ShopId)
                        {
                            dailyCount = dailyBuyCount.buy_count;
                        }
                    });
                }
            }
            // Every visited row is refreshed, with onRechargeItemClick as its click callback.
            child.GetOrAddComponent<RechargeItem>().SetItemView(item, onRechargeItemClick, buyCount, dailyCount);
        }
    }

    private void refRechargeUI(int tipType)
    {
    }
    #endregion

    #region 事件回调


    void onBtnBag(GameObject listener, object eventData, params object[] args)
    {
        // Closes this panel before opening the knapsack panel.
        ClosePanel();
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.KnapsackUI);
    }

    void onBtnTips(GameObject listener, object eventData, params object[] args)
    {
        // args[0] is parsed from its string form, so any value whose ToString gives an integer
        // works. Values other than -1, 1 and 2 leave the tips untouched.
        int tipType = int.Parse(args[0].ToString());
        string strContent = string.Empty;
        switch (tipType)
        {
            case -1:
                TransTips.gameObject.SetActive(false);
                break;
            case 1:
                // Builds four numbered lines. For i = 1 the key is IntegralRule_01. Each line is
                // the CN text of the last TLag config with that key, and Last throws when no
                // config matches.
                for (int i = 1; i <= 4; i++)
                {
                    int number = i;
                    strContent += string.Format("{0}．", i);
                    strContent += TLagConfigHelper.DataMap.Values.Where(l => l.key == string.Format("IntegralRule_0{0}", number)).ToList().Last().CN;
                    strContent += "\n";
                }
                TxtTips.text = strContent;
                TransTips.gameObject.SetActive(true);
                break;
            case 2:
                // Same as case 1, but with the TicketRule_0 keys.
                for (int i = 1; i <= 4; i++)
                {
                    int number = i;
                    strContent += string.Format("{0}．", i);
                    strContent += TLagConfigHelper.DataMap.Values.Where(l => l.key == string.Format("TicketRule_0{0}", number)).ToList().Last().CN;
                    strContent += "\n";
                }
                TxtTips.text = strContent;
                TransTips.gameObject.SetActive(true);
                break;
        }
    }

    void refVipShow()
    {
    }

    void OnRechargeResp(string shopId, string result)
    {
        Debug.Log(string.Format("OnRechargeResp Id:{0} R:{1}", shopId, result));
        // A result of "0" sends the recharge request for the parsed shop id. Any other result is
        // shown as a hint, unchanged.
        if ("0" == result)
        {
            Module.SendRechargeReq(1, int.Parse(shopId), 1);
        }
        else
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg(result);
        }
    }

    void onRechargeItemClick(TSViewConfig shopItem)
    {
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        string hint = string.Empty;
        int pageId = 0;
        JArray costType = shopItem.CostType;
        JArray price = shopItem.Price;
        // CostType and Price are read in parallel by index, so Price needs at least as many
        // entries as CostType.
        EnumCostType[] costTypes = new EnumCostType[costType.Count];
        int[] prices = new int[costType.Count];
        for (int i = 0; i < costType.Count; i++)
        {
            costTypes[i] = (EnumCostType)int.Parse(costType[i].ToString());
            prices[i] = int.Parse(price[i].ToString());
        }
        // Only the first cost type decides whether the RMB path is taken.
        if (costTypes[0] == EnumCostType.RMB)
        {
            // The last TSh config whose Id equals ShopId supplies the count and the item used for
            // the display name.
            var shopTemp = TShConfigHelper.DataMap.Values.Where(a => a.Id == shopItem.ShopId).ToList().Last();
            var itemTemp = TGameItemHelper.GetRow(shopTemp.ItemId, shopTemp.ItemSubId);
            // Price is divided by 100 on the way in, so a config price of 600 reaches PMoneyUI as
            // 6.
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.PMoneyUI, new Dictionary<string, object>()
            {
                { "Price", prices[0] * 0.01},
                { "Name", string.Format( "{0} {1}", GameObjTool.NumberFormat(shopTemp.Counts),itemTemp.Name)},
                { "ShopId", shopItem.ShopId},
                { "ContentType", 1 },
            });
        }
        else
        {
            bool canBuy = true;
            // Every cost is checked. A diamond or gold shortage overwrites hint and pageId, so the
            // last such shortage in CostType order decides the prompt. Score and ticket shortages
            // only show a hint message.
            for (int i = 0; i < costTypes.Length; i++)
            {
                switch (costTypes[i])
                {
                    case EnumCostType.Diamond:
                        if (player.Diamond < prices[i])
                        {
                            hint = "钻石不足，是否前往充值?";
                            pageId = 2;
                            canBuy = false;
                        }
                        break;
                    case EnumCostType.Gold:
                        if (player.Currency < prices[i])
                        {
                            hint = "金币不足，是否前往购买?";
                            pageId = 1;
                            canBuy = false;
                        }
                        break;
                    case EnumCostType.Score:
                        if (player.integral < prices[i])
                        {
                            canBuy = false;
                            SingleLeon<GameMainController>.Instance.CreateHintMsg("积分不足");
                        }
                        break;
                    case EnumCostType.Ticket:
                        ItemInfo ticket = player.GetItem(0, 6);
                        if (object.ReferenceEquals(ticket, null) || ticket.ItemCount < prices[i])
                        {
                            canBuy = false;
                            SingleLeon<GameMainController>.Instance.CreateHintMsg("奖券不足");
                        }
                        break;
                }
            }
            if (canBuy)
            {
                switch (shopItem.ShopType)
                {
                    case 1:
                        // For ShopType 1, SendShopBuy with the config Id runs only from the
                        // reward-ad callback.
                        ByteDanceAd.ShowRwdAd(AdType.Shop, (arg) => Module.SendShopBuy(shopItem.Id), shopItem.Id);
                        break;
                    case 2:
                        break;
                }
            }
            else if (!string.IsNullOrEmpty(hint))
            {
                // The prompt opens only for diamond or gold shortages. pageId is handed to it
                // together with goToThePage as the callback.
                SingInstance<PanelManager>.Instance.OpenMsgBoxUI(hint, 10, EnumMsgBoxType.OK_CANCEL, goToThePage, pageId);
            }
        }
    }
    void goToThePage(object args)
    {
        // Casts args to int, so the callback must receive the boxed pageId. Tab n maps to
        // toggles[n - 1].
        var tabIndex = (int)args;
        onTogClick(toggles[tabIndex - 1].gameObject, null, tabIndex);
    }
    protected override void SetUI(object[] uiParams)
    {
        // 面板逻辑
        int type = uiParams.Length > 0 ? (int)uiParams[0] : 1;
        // With no parameters the tab defaults to 1; otherwise the first parameter must be a boxed
        // int tab number. The tab is selected before base.SetUI runs.
        onTogClick(toggles[type - 1].gameObject, null, type);
        base.SetUI(uiParams);
    }

    #endregion
}
