/*
 * Shows one recharge shop entry and passes clicks on it to a callback that the caller supplies.
 * SetItemView stores the item, the callback and today's purchase count. It then fills in the icon,
 * the gift label, one or two price slots and the remaining-purchase text, or hides the entry when
 * the item is null. The click handler registered in Start reads that stored state, so it does
 * nothing until SetItemView has supplied an item, and it refuses once the daily limit is used up.
 * Child nodes are looked up by name on first access and cached in the backing fields.
 */
using System;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects child nodes named imgIcon, txtItemCount, SendCount, txtSendCount, imgPay, guankan,
/// DailyLimit, TxtDailyLimit, VipLimit and TxtVipLimit somewhere under this object.
/// </summary>
public class RechargeItem : MonoBehaviour
{
    // 物品
    private Image imgIcon;
    private Image ImgIcon
    {
        get
        {
            // ReferenceEquals compares only the C# reference, so the lookup runs on first access
            // and its result is reused afterwards; every property below follows the same pattern.
            if (ReferenceEquals(imgIcon, null))
            {
                imgIcon = GameObjTool.GetTheChildComponent<Image>(gameObject, "imgIcon");
            }

            return imgIcon;
        }
    }

    // 物品数量
    private Text txtItemCount;
    private Text TxtItemCount
    {
        get
        {
            if (ReferenceEquals(txtItemCount, null))
            {
                txtItemCount = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtItemCount");
            }

            return txtItemCount;
        }
    }

    // 赠送次数
    private Text txtSendCount;
    private Text TxtSendCount
    {
        get
        {
            if (ReferenceEquals(txtSendCount, null))
            {
                txtSendCount = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtSendCount");
            }

            return txtSendCount;
        }
    }

    // 赠送节点
    private Transform transSendCount;
    private Transform TransSendCount
    {
        get
        {
            if (ReferenceEquals(transSendCount, null))
            {
                transSendCount = GameObjTool.GetTheChildComponent<Transform>(gameObject, "SendCount");
            }
            return transSendCount;
        }
    }

    // 消耗
    private Transform[] transPrice;
    private Transform[] TransPrice
    {
        get
        {
            if (ReferenceEquals(transPrice, null))
            {
                Transform transPay = GameObjTool.GetTheChildComponent<Transform>(gameObject,"imgPay");
                // The array length follows the number of children under imgPay. SetItemView
                // indexes slots 0 and 1 and one slot per cost entry, so the prefab needs at least
                // that many children.
                transPrice = new Transform[transPay.childCount];
                for (int i = 0; i < transPay.childCount; i++)
                {
                    transPrice[i] = transPay.GetChild(i);
                }
            }

            return transPrice;
        }
    }

    // 消耗类型
    private Image[] imgPrice;
    private Image[] ImgPrice
    {
        get
        {
            if (ReferenceEquals(imgPrice, null))
            {
                imgPrice = new Image[TransPrice.Length];
                for (int i = 0; i < TransPrice.Length; i++)
                {
                    // Each price slot is expected to hold its currency image as child 0 and its
                    // amount text as child 1, matching the lookup in TxtPrice.
                    imgPrice[i] = TransPrice[i].GetChild(0).GetComponent<Image>();
                }
            }

            return imgPrice;
        }
    }
    // 消耗数量
    private Text[] txtPrice;
    private Text[] TxtPrice
    {
        get
        {
            if (ReferenceEquals(txtPrice, null))
            {
                txtPrice = new Text[TransPrice.Length];
                for (int i = 0; i < TransPrice.Length; i++)
                {
                    txtPrice[i] = TransPrice[i].GetChild(1).GetComponent<Text>();
                }
            }

            return txtPrice;
        }
    }

    // icon
    private GameObject icon;
    private GameObject Icon
    {
        get
        {
            if(ReferenceEquals(icon, null))
            {
                icon = GameObjTool.FindTheChild(gameObject, "guankan").gameObject;
            }

            return icon;
        }
    }

    // 每日限制
    private Transform transDailyLimit;
    private Transform TransDailyLimit
    {
        get
        {
            if (ReferenceEquals(transDailyLimit, null))
            {
                transDailyLimit = GameObjTool.GetTheChildComponent<Transform>(gameObject, "DailyLimit");
            }

            return transDailyLimit;
        }
    }

    // 每日限制次数
    private Text txtDailyLimit;
    private Text TxtDailyLimit
    {
        get
        {
            if (ReferenceEquals(txtDailyLimit, null))
            {
                txtDailyLimit = GameObjTool.GetTheChildComponent<Text>(gameObject, "TxtDailyLimit");
            }

            return txtDailyLimit;
        }
    }

    // Vip限制
    private Transform transVIPLimit;
    private Transform TransVIPLimit
    {
        get
        {
            if (ReferenceEquals(transVIPLimit, null))
            {
                transVIPLimit = GameObjTool.GetTheChildComponent<Transform>(gameObject, "VipLimit");
            }

            return transVIPLimit;
        }
    }

    // VIP限制次数
    private Text txtVIPLimit;
    private Text TxtVIPLimit
    {
        get
        {
            if (ReferenceEquals(txtVIPLimit, null))
            {
                txtVIPLimit = GameObjTool.GetTheChildComponent<Text>(gameObject, "TxtVipLimit");
            }

            return txtVIPLimit;
        }
    }

    //商店物品
    private TSViewConfig shopItem;

    // 每日购买次数
    private int dailyBuyCount;

    private Action<TSViewConfig> onClickRechargeItem;

    /// <summary>
    /// Local x position of the first price slot when the item has a single cost.
    /// </summary>
    int xSingle = -10;

    /// <summary>
    /// Local x positions of slots 0 and 1 when the item has two or more costs.
    /// </summary>
    int[] xDouble = new int[2] { -165, 80 };

    void Start()
    {
        // Registered once only; the handler reads shopItem and dailyBuyCount at click time, so
        // later SetItemView calls change what a click does.
        EventListener.Get(gameObject).SetEventHandle(TouchTypeController.OnClick, onRechargeItem, null);
    }
    private void onRechargeItem(GameObject listener, object eventData, object[] args)
    {
        if (ReferenceEquals(shopItem, null))
        {
            return;
        }

        // A BuyLimit of -1 means unlimited. Example: with BuyLimit 3 and dailyBuyCount 3, the
        // limit hint is shown and the callback is skipped.
        if (shopItem.BuyLimit != -1 && shopItem.BuyLimit <= dailyBuyCount)
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("今日购买次数已达上限");
            return;
        }

        onClickRechargeItem(shopItem);
    }

    /// <summary>
    /// A null item hides the entry, but the stored callback and daily count are still replaced
    /// first.
    /// </summary>
    public void SetItemView(TSViewConfig item, Action<TSViewConfig> action, int shopBuyCount,int dailyBuyCount)
    {
        shopItem = item;
        onClickRechargeItem = action;
        this.dailyBuyCount = dailyBuyCount;

        if(ReferenceEquals(shopItem, null))
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        ImgIcon.sprite = SingInstance<ResourceManager>.Instance.LoadPrefab("UI/ItemIcon/" + shopItem.Icon).GetComponent<Image>().sprite;
        ImgIcon.SetNativeSize();
        // The gift label is hidden first so that a reused entry whose new item is not ShopType 1
        // does not keep the previous label.
        TransSendCount.gameObject.SetActive(false);
           
            // 赠送
            switch (shopItem.ShopType)
            {
                case 1:
                    string[] txtSendCountStr = new string[]{ "道具礼包", "金币礼包", "炮台礼包" };
                    TransSendCount.gameObject.SetActive(true);
                    // ShopId picks one of the three fixed labels by position: ShopId 1 gives the
                    // first and ShopId 3 the third.
                    TxtSendCount.text = txtSendCountStr[shopItem.ShopId - 1];
                    break;
            }


        // 消耗类型
        JArray costTypes = shopItem.CostType;
        JArray price = shopItem.Price;

        // CostType and Price are parallel arrays: Price[i] is the amount for currency CostType[i],
        // and each entry is parsed from its JSON text as an integer.
        EnumCostType[] costType = new EnumCostType[costTypes.Count];
        int[] costPrice = new int[costTypes.Count];

        
            for (int i = 0; i < costTypes.Count; i++)
            {
                costType[i] = (EnumCostType)int.Parse(costTypes[i].ToString());
                costPrice[i] = int.Parse(price[i].ToString());
            }
        

        int txt = 0;
        // A single cost uses xSingle and hides slot 1; with two or more costs, slots 0 and 1 sit
        // at the xDouble positions and slot 1 is shown.
        if (costType.Length <= 1)
        {
            TransPrice[0].localPosition = new Vector3(xSingle, 0, 0);
            TransPrice[1].gameObject.SetActive(false);

            txt = costPrice[0];

            // A single cost of zero or less shows the guankan node instead; with two or more
            // costs, that node keeps whatever state it already had.
            if (txt <= 0)
            {
                Icon.SetActive(true);
            }
            else
            {
                Icon.SetActive(false);
            }
        }
        else
        {
            TransPrice[0].localPosition = new Vector3(xDouble[0], 0, 0);
            TransPrice[1].gameObject.SetActive(true);
            TransPrice[1].localPosition = new Vector3(xDouble[1], 0, 0);
        }

        // 消耗数量：人民币按分配置，显示元
        for (int i = 0; i < costPrice.Length; i++)
        {
            // Amounts of zero or less leave the slot's text unchanged. Example: an RMB cost of 600
            // shows 6, while the same amount of any other cost type shows 600.
            if (costPrice[i] > 0)
            {
                TxtPrice[i].text = costType[i] == EnumCostType.RMB ? (costPrice[i] * 0.01).ToString() : costPrice[i].ToString();
            }
        }

        // 商店购买次数限制
        if (shopItem.BuyLimit != -1)
        {
           TxtItemCount.gameObject.SetActive(true);
           // Example: BuyLimit 5 with dailyBuyCount 2 shows 3 remaining.
           TxtItemCount.text = $"当日剩余次数：{shopItem.BuyLimit-dailyBuyCount}";
        }
        else
        {
            TxtItemCount.gameObject.SetActive(false);
        }

        // Both limit nodes are hidden on every call that gets this far, whatever the item's
        // settings.
        TransVIPLimit.gameObject.SetActive(false);
        TransDailyLimit.gameObject.SetActive(false);
    }
}
