/*
 * Lists each payment vendor whose config has IsOpen equal to 1 and sends a recharge request for
 * the chosen vendor. SetUI receives the goods' price, name, shop id and content type from the
 * caller, shows the first two and keeps the ids in fields. OnStart builds one clickable row per
 * vendor under the scroll view's Content. A row click reads the vendor id bound to that row, sends
 * it with the stored ids through GameDefineModule, then closes the panel. The ids are only set by
 * SetUI, so a click before SetUI has run sends zeros.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PMoneyUI : BaseNormalUI
{
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.PMoneyUI;
    }

    private GameDefineModule module;
    /// <summary>
    /// Fetched from MsgModlManager on first use and cached for later reads.
    /// </summary>
    private GameDefineModule Module
    {
        get
        {
            if (module == null)
            {
                module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            }
            return module;
        }
    }

    private Text txtMoney;
    /// <summary>
    /// ReferenceEquals skips Unity's overloaded null test, so the child lookup runs only while the
    /// field has never been assigned; the same pattern backs the other cached properties.
    /// </summary>
    private Text TxtMoney
    {
        get
        {
            if (ReferenceEquals(txtMoney, null))
            {
                txtMoney = GameObjTool.GetTheChildComponent<Text>(gameObject, "MoneyFont");
            }
            return txtMoney;
        }
    }

    private Text txtGoods;
    private Text TxtGoods
    {
        get
        {
            if (ReferenceEquals(txtGoods, null))
            {
                txtGoods = GameObjTool.GetTheChildComponent<Text>(gameObject, "GoodsFont");
            }
            return txtGoods;
        }
    }

    private ScrollRect scroll;
    private ScrollRect Scroll
    {
        get
        {
            if (ReferenceEquals(scroll, null))
            {
                scroll = GameObjTool.GetTheChildComponent<ScrollRect>(gameObject, "Scroll View");
            }
            return scroll;
        }
    }

    private RectTransform rectGrid;
    private RectTransform RectGrid
    {
        get
        {
            if (ReferenceEquals(rectGrid, null))
            {
                rectGrid = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "Content");
            }
            return rectGrid;
        }
    }

    private GameObject itemPrefab;
    private GameObject ItemPrefab
    {
        get
        {
            if (ReferenceEquals(itemPrefab, null))
            {
                itemPrefab = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/PMoneyUIItem");
            }
            return itemPrefab;
        }
    }

    private int shopId;
    private int contentType;

    protected override int UIOrder { get { return 18; } }

    protected override void OnStart()
    {
        // Rows are created in the order DataMap's values are enumerated, and a vendor with IsOpen
        // other than 1 gets no row.
        var payVendors = TPayTypeHelper.DataMap.Values.ToList();
        foreach (TPayTypeConfig item in payVendors)
        {
            if (item.IsOpen == 1)
            {
                GameObject buyItemObj = GameObject.Instantiate(ItemPrefab);
                // Each vendor's icon is a prefab at "UI/Icon/Pay/PayIcon_" plus its Id, for
                // example PayIcon_3 for Id 3; only its Image sprite is copied onto the row.
                Sprite itemIcon = SingInstance<ResourceManager>.Instance.LoadPrefab("UI/Icon/Pay/PayIcon_" + item.Id).GetComponent<Image>().sprite;
                buyItemObj.transform.Find("PayIcon").GetComponent<Image>().sprite = itemIcon;
                buyItemObj.transform.Find("PayName").GetComponent<Text>().text = item.Describe;
                // The false argument keeps the row's local layout values so it sits correctly
                // inside the Content grid.
                buyItemObj.transform.SetParent(RectGrid, false);
                // The vendor Id is bound as the handler's extra argument and reaches onClick as
                // args[0].
                EventListener.Get(buyItemObj).SetEventHandle(TouchTypeController.OnClick, onClick, null, item.Id);
                ItemView ii = MethodManager.GetOrAddComponent<ItemView>(buyItemObj);
                ii.scrollRect = Scroll;
            }
        }
    }

    protected override void SetUI(object[] uiParams)
    {
        // uiParams[0] must be a dictionary holding the keys Price, Name, ShopId and ContentType;
        // ShopId and ContentType must hold integer text or int.Parse throws.
        var comParams = uiParams[0] as Dictionary<string, object>;
        TxtMoney.text = string.Format("￥{0}", comParams["Price"].ToString());
        TxtGoods.text = comParams["Name"].ToString();
        shopId = int.Parse(comParams["ShopId"].ToString());
        contentType = int.Parse(comParams["ContentType"].ToString());
        base.SetUI(uiParams);
    }

    /// <summary>
    /// 点击支付渠道
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onClick(GameObject listener, object eventData, object[] args)
    {
        // Goes through ToString before parsing, so the id bound in OnStart is read back whatever
        // type it holds.
        int payVendor = int.Parse(args[0].ToString());
        Module.SendRechargeReq(payVendor, shopId, contentType);
        ClosePanel();
    }
}
