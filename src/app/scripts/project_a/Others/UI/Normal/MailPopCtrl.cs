/*
 * Fills and closes the mail detail popup. MailPanelUI calls SetView with a mail's info, which sets
 * the title and body, lays out attachment rows from a reusable pool of MailPopItem objects and
 * picks the button label. Start hooks the two buttons. Confirm sends CLIENT_MAIL_FETCH with the
 * mail ID when the mail has attachments and is not in state 3, then hides the popup; the other
 * button only hides it.
 */
using DRAROZA;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MailPopCtrl : MonoBehaviour
{
	private Button btnConfirm;
	private Button btnRelease;
	private Text txtButton;
	private Text txtTitle;
	private Text txtContent;
	private ScrollRect scroll;
	private GameObject prefabItem;
	private CLPFDfdL_MailInfo mailInfo;
	/// <summary>
	/// The pool grows to the largest attachment count shown and is never shrunk; extra rows are
	/// hidden instead.
	/// </summary>
	private List<MailPopItem> itemList = new List<MailPopItem>();

	private Button BtnConfirm
	{
		get
		{
			if (ReferenceEquals(btnConfirm, null))
			{
				// The confirm button is found under the child name BtnDelete.
				btnConfirm = GameObjTool.GetTheChildComponent<Button>(base.gameObject, "BtnDelete");
			}
			return btnConfirm;
		}
	}

	private Button BtnRelease
	{
		get
		{
			if (ReferenceEquals(btnRelease, null))
			{
				btnRelease = GameObjTool.GetTheChildComponent<Button>(base.gameObject, "btnRelease");
			}
			return btnRelease;
		}
	}

	private Text TxtButton
	{
		get
		{
			if (ReferenceEquals(txtButton, null))
			{
				txtButton = GameObjTool.GetTheChildComponent<Text>(base.gameObject, "txtButton");
			}
			return txtButton;
		}
	}

	private Text TxtTitle
	{
		get
		{
			if (ReferenceEquals(txtTitle, null))
			{
				txtTitle = GameObjTool.GetTheChildComponent<Text>(base.gameObject, "Title");
			}
			return txtTitle;
		}
	}

	private Text TxtContent
	{
		get
		{
			if (ReferenceEquals(txtContent, null))
			{
				txtContent = GameObjTool.GetTheChildComponent<Text>(base.gameObject, "Content");
			}
			return txtContent;
		}
	}

	private ScrollRect Scroll
	{
		get
		{
			if (ReferenceEquals(scroll, null))
			{
				scroll = GameObjTool.GetTheChildComponent<ScrollRect>(base.gameObject, "ScrollView");
			}
			return scroll;
		}
	}

	private GameObject PrefabItem
	{
		get
		{
			if (ReferenceEquals(prefabItem, null))
			{
				prefabItem = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/mailPrizeItem");
			}
			return prefabItem;
		}
	}

	public void SetView(CLPFDfdL_MailInfo info)
	{
		mailInfo = info;
		TxtTitle.text = info.title;
		TxtContent.text = info.content;
		if (info.state != 3)
		{
			// Loops over the larger of pool size and attachment count. With 3 pooled rows and 1
			// attachment, row 0 is updated and rows 1 and 2 are hidden. With 1 pooled row and 3
			// attachments, row 0 is reused and rows 1 and 2 are created.
			int num = Math.Max(itemList.Count, info.item_len);
			for (int i = 0; i < num; i++)
			{
				if (i >= info.item_len)
				{
					itemList[i].gameObject.SetActive(value: false);
					continue;
				}
				CLPFDfdL_ItemInfo cLPFDfdL_ItemInfo = info.items[i];
				ItemInfo item = new ItemInfo(cLPFDfdL_ItemInfo.item_id, cLPFDfdL_ItemInfo.item_sub_id, cLPFDfdL_ItemInfo.item_count);
				if (i >= itemList.Count)
				{
					// worldPositionStays false keeps the prefab's local layout under the scroll
					// content instead of preserving its world position.
					Transform transform = UnityEngine.Object.Instantiate(PrefabItem).transform;
					transform.SetParent(Scroll.content, worldPositionStays: false);
					ItemView orAddComponent = transform.GetOrAddComponent<ItemView>();
					orAddComponent.scrollRect = Scroll;
					MailPopItem orAddComponent2 = transform.GetOrAddComponent<MailPopItem>();
					orAddComponent2.SetItem(item);
					itemList.Add(orAddComponent2);
				}
				else
				{
					itemList[i].gameObject.SetActive(value: true);
					itemList[i].SetItem(item);
				}
			}
		}
		else
		{
			// State-3 mails show no attachments, so every pooled row is hidden.
			for (int i = 0; i < itemList.Count; i++)
			{
				itemList[i].gameObject.SetActive(value: false);
			}
		}
		// Uses the same test as onBtnConfirm, so the label always matches whether confirming
		// fetches items.
		TxtButton.text = ((mailInfo.state != 3 && mailInfo.item_len > 0) ? "领取" : "确定");
	}

	private void Start()
	{
		EventListener.Get(BtnConfirm).SetEventHandle(TouchTypeController.OnClick, onBtnConfirm);
		EventListener.Get(BtnRelease).SetEventHandle(TouchTypeController.OnClick, onBtnRelease);
	}

	private void onBtnConfirm(GameObject listener, object eventData, object[] args)
	{
		// SetView must have set mailInfo before this button is pressed.
		if (mailInfo.state != 3 && mailInfo.item_len > 0)
		{
			SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_MAIL_FETCH", this, mailInfo.id);
		}
		base.gameObject.SetActive(value: false);
	}

	private void onBtnRelease(GameObject listener, object eventData, object[] args)
	{
		base.gameObject.SetActive(value: false);
	}
}
