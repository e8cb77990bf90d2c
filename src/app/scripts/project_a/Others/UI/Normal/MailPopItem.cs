/*
 * Displays one mail attachment. SetItem finds the item's config row by ID and sub ID, then shows
 * that row's icon sprite and the item count.
 */
using DRAROZA;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MailPopItem : MonoBehaviour
{
	private Image imgIcon;
	private Text txtCount;

	private Image ImgIcon
	{
		get
		{
			if (ReferenceEquals(imgIcon, null))
			{
				imgIcon = GameObjTool.GetTheChildComponent<Image>(base.gameObject, "Icon/Icon");
			}
			return imgIcon;
		}
	}

	private Text TxtCount
	{
		get
		{
			if (ReferenceEquals(txtCount, null))
			{
				txtCount = GameObjTool.GetTheChildComponent<Text>(base.gameObject, "Font");
			}
			return txtCount;
		}
	}

	public void SetItem(ItemInfo item)
	{
		TItemConfig row = TGameItemHelper.GetRow(item.ItemID, item.ItemSubID);
		// The sprite comes from the config row's own IDs and icon field, not directly from the
		// passed item.
		ImgIcon.sprite = TGameItemHelper.GetItemSprite(row.Id, row.SubId, row.Icon);
		TxtCount.text = item.ItemCount.ToString();
	}
}
