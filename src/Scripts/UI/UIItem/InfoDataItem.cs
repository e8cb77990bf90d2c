/*
 * Displays one ItemInfo as an icon, a count and an optional name, looking up the icon and name in
 * the item table by item ID and sub ID. Every SetItemView overload funnels into the four-argument
 * form, which stores the data, callback and name flag and then calls RefItemView. The name is
 * hidden unless false is passed explicitly. A click on the icon is forwarded to the stored
 * callback, if there is one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class InfoDataItem : MonoBehaviour
{
    private Image imgItemIcon;
    private Text txtNumber;
    private Text txtItemName;
    protected Image ImgItemIcon
    {
        get
        {
            if (null == imgItemIcon)
            {
                imgItemIcon = GameObjTool.GetTheChildComponent<Image>(gameObject, "imgItemIcon");
            }
            return imgItemIcon;
        }
    }
    protected Text TxtNumber
    {
        get
        {
            if (null == txtNumber)
            {
                txtNumber = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtNumber");
            }
            return txtNumber;
        }
    }
    protected Text TxtItemName
    {
        get
        {
            if (null == txtItemName)
            {
                txtItemName = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtItemName");
            }
            return txtItemName;
        }
    }
    protected ItemInfo itemData;
    protected bool hiddenName;
    protected Action<InfoDataItem> onClickInfoDataItem;
    public void SetItemView(ItemInfo info)
    {
        SetItemView(info, true);
    }
    public void SetItemView(ItemInfo info, bool hiddenName)
    {
        SetItemView(info, null, hiddenName);
    }
    public void SetItemView(ItemInfo info, Action<InfoDataItem> action)
    {
        SetItemView(info, action, true);
    }
    public void SetItemView(ItemInfo info, Action<InfoDataItem> action, bool hiddenName)
    {
        itemData = info;
        onClickInfoDataItem = action;
        this.hiddenName = hiddenName;
        RefItemView();
    }
    protected virtual void RefItemView()
    {
        // An item with no data, or with a count of zero or less, hides the whole view. Anything
        // else re-activates it, which is how pooled views are shown again.
        if (null == itemData || 0 >= itemData.ItemCount)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }
        var row = TGameItemHelper.GetRow(itemData.ItemID, itemData.ItemSubID);
        // When no table row is found, the view stays active with whatever icon, name and number it
        // showed before.
        if (null == row)
        {
            return;
        }

        ImgItemIcon.sprite = TGameItemHelper.GetItemSprite(row.Id, row.SubId, row.Icon);
        TxtItemName.text = hiddenName ? string.Empty : row.Name;
        TxtNumber.text = itemData.ItemCount.ToString();
        // The icon handler is registered again on every refresh with the LockSelfClick option. The
        // stored callback is read at click time, so it follows the latest SetItemView.
        EventListener.Get(ImgItemIcon.gameObject).SetEventHandle(TouchTypeController.OnClick, onInfoDataItem, GameObjTool.CreateHashtable(new object[] { EnumHashtableParamsType.LockSelfClick, string.Empty }));
    }
    public ItemInfo GetData()
    {
        return itemData;
    }
    void onInfoDataItem(GameObject listener, object eventData, object[] args)
    {
        if (null == onClickInfoDataItem)
        {
            return;
        }
        onClickInfoDataItem(this);
    }
}
