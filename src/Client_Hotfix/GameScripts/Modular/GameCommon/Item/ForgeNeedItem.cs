/*
 * Shows one required item as "owned/needed", coloured green when the player has enough and red
 * otherwise, with its icon and an optional name. The owned count comes from the player's item
 * list, or from the player's currency for the ID 0 / sub-ID 2 pair. The entry hides itself when
 * there is no requirement.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForgeNeedItem : InfoDataItem
{
    protected override void RefItemView()
    {
        // A null entry or a needed count of zero or less means nothing is required, so the view is
        // hidden instead of showing "0/0".
        if (ReferenceEquals(itemData, null) || 0 >= itemData.ItemCount)
        {
            gameObject.SetActive(false);
            return;
        }
        var tmp = TGameItemHelper.GetRow(itemData.ItemID, itemData.ItemSubID);
        var player = SingleBratador<GameMainController>.Instance.Player;

        var txt = player.ItemList.Find(a => a.ItemID == itemData.ItemID && a.ItemSubID == itemData.ItemSubID);
        var count = ReferenceEquals(txt, null) ? 0 : txt.ItemCount;
        if (itemData.ItemID == 0 && itemData.ItemSubID == 2)
            count = player.Currency;
        // Owning at least the needed amount turns the text green; for example 3 owned of 5 needed
        // shows a red "3/5".
        var col = count >= itemData.ItemCount ? "#00FF00FF" : "#FF0000FF";

        TxtNumber.text = string.Format(string.Format("<color={0}>{1}</color>/{2}", col, count, itemData.ItemCount));
        ImgItemIcon.sprite = TGameItemHelper.GetItemSprite(tmp.Id, tmp.SubId, tmp.Icon);
        TxtItemName.text = hiddenName ? string.Empty : tmp.Name;
    }
}
