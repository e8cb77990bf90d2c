/*
 * Drives the mail list panel through message-center events. OnAwake subscribes to four mail
 * messages, and OnRelease unsubscribes them. OnStart wires the delete button, hooks scrolling and
 * requests all mail from GameDefineModule. The first all-mail acknowledgement asks for more mail,
 * and so does scrolling to the bottom once the one-second cooldown is over. Later acknowledgements
 * raise a refresh message, which this same panel handles by rebuilding the list from the module.
 * Opening a mail shows MailPopCtrl and reports access, and fetch messages from the popup become
 * item-fetch requests.
 */
using DRAROZA;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MailPanelUI : BaseNormalUI
{
	private GameDefineModule module;
	private GameObject prefabMail;
	private ScrollRect scrollMail;
	private ScoreList infinityListMail;
	private MailPopCtrl mailPopCtrl;
	private Button btnDelete;
	private Transform transMailArea;
	private Transform transExchangeArea;
	private Transform transNoMail;
	private int[] allMail;
	/// <summary>
	/// checkMoreMail clears this flag, so only the first all-mail acknowledgement leads to a
	/// more-mail request instead of a refresh.
	/// </summary>
	private bool isFirstInit = true;
	/// <summary>
	/// This is true for one second after each more-mail request and blocks scroll-triggered
	/// requests during that time.
	/// </summary>
	private bool isMailChecking;
	private Toggle[] toggles;
	/// <summary>
	/// Holds mail details keyed by mail ID and is replaced wholesale on each refresh. onOpenMail
	/// reads whatever the last refresh loaded.
	/// </summary>
	private Dictionary<int, CLPFDfdL_MailInfo> mailInfo = new Dictionary<int, CLPFDfdL_MailInfo>();

	public override UIKeyManager GetUIType()
	{
		return UIKeyManager.MailPanelUI;
	}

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

	private GameObject PrefabMail
	{
		get
		{
			if (null == prefabMail)
			{
				prefabMail = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/mailItem");
			}
			return prefabMail;
		}
	}

	private ScrollRect ScrollMail
	{
		get
		{
			// ReferenceEquals bypasses Unity's overloaded null check, so the component is looked
			// up once and kept even if it is later destroyed.
			if (ReferenceEquals(scrollMail, null))
			{
				scrollMail = Find("Content_Mail/News/Scroll View").GetComponent<ScrollRect>();
			}
			return scrollMail;
		}
	}

	private ScoreList InfinityListMail
	{
		get
		{
			if (ReferenceEquals(infinityListMail, null))
			{
				infinityListMail = Find("Content_Mail/News/Scroll View/Content").GetComponent<ScoreList>();
			}
			return infinityListMail;
		}
	}

	private MailPopCtrl MailPopCtrl
	{
		get
		{
			if (ReferenceEquals(mailPopCtrl, null))
			{
				mailPopCtrl = Find("Content_Mail/MailPopup").GetOrAddComponent<MailPopCtrl>();
			}
			return mailPopCtrl;
		}
	}

	private Button BtnDelete
	{
		get
		{
			if (ReferenceEquals(btnDelete, null))
			{
				btnDelete = Find("Content_Mail/News/BtnDelete").GetOrAddComponent<Button>();
			}
			return btnDelete;
		}
	}

	private Transform TransMailArea
	{
		get
		{
			if (ReferenceEquals(transMailArea, null))
			{
				transMailArea = Find("Content_Mail/News").GetOrAddComponent<Transform>();
			}
			return transMailArea;
		}
	}

	private Transform TransExchangeArea
	{
		get
		{
			if (ReferenceEquals(transExchangeArea, null))
			{
				transExchangeArea = Find("Content_Mail/ExchangeRecords").GetOrAddComponent<Transform>();
			}
			return transExchangeArea;
		}
	}

	private Transform TransNoMail
	{
		get
		{
			if (ReferenceEquals(transNoMail, null))
			{
				transNoMail = Find("Content_Mail/News/NoMail").GetOrAddComponent<Transform>();
			}
			return transNoMail;
		}
	}

	protected override void OnAwake()
	{
		SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ALL_MAIL_ACK", onAllMailAck);
		SingInstance<MsgCenter>.Instance.AddListener("CLIENT_MAIL_REFRESH", onRefreshMail);
		SingInstance<MsgCenter>.Instance.AddListener("CLIENT_MAIL_OPEN", onOpenMail);
		SingInstance<MsgCenter>.Instance.AddListener("CLIENT_MAIL_FETCH", onFetchMail);
	}

	protected override void OnStart()
	{
		EventListener.Get(BtnDelete).SetEventHandle(TouchTypeController.OnClick, onBtnDelete);
		setMailView();
	}

	protected override void OnRelease()
	{
		SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ALL_MAIL_ACK", onAllMailAck);
		SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_MAIL_REFRESH", onRefreshMail);
		SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_MAIL_OPEN", onOpenMail);
		SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_MAIL_FETCH", onFetchMail);
	}

	private void setMailView()
	{
		ScrollMail.onValueChanged.AddListener(onScrollMailValueChanged);
		InfinityListMail.InitList();
		// The reply arrives as CLIENT_ALL_MAIL_ACK, which relies on the listener added in OnAwake
		// being in place.
		Module.ReqQueryAllMail();
	}

	private void onAllMailAck(Msg msg)
	{
		allMail = Module.GetAllMail();
		if (isFirstInit)
		{
			checkMoreMail();
		}
		else
		{
			// Later acknowledgements go through the message center and land in onRefreshMail on
			// this panel.
			SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_MAIL_REFRESH", this);
		}
	}

	private void onRefreshMail(Msg msg)
	{
		allMail = Module.GetAllMail();
		mailInfo = Module.GetAllMailInfo();
		if (allMail.Length > 0)
		{
			// Splits mails into state-3 mails (b) and all others (a), keeping allMail order within
			// each group. IDs absent from mailInfo are dropped.
			List<CLPFDfdL_MailInfo> a = new List<CLPFDfdL_MailInfo>();
			List<CLPFDfdL_MailInfo> b = new List<CLPFDfdL_MailInfo>();
			int[] array = allMail;
			foreach (int key in array)
			{
				if (mailInfo.ContainsKey(key))
				{
					CLPFDfdL_MailInfo item = mailInfo[key];
					if (item.state == 3)
					{
						b.Add(item);
					}
					else
					{
						a.Add(item);
					}
				}
			}
			// Union puts non-state-3 mails first and drops duplicates. For example, allMail [5, 7,
			// 9] with only 7 in state 3 yields 5, 9, 7.
			a = a.Union(b).ToList();
			InfinityListMail.SetDataProvider(a);
			// Runs after SetDataProvider, so the rows present after the data change each get
			// ScrollMail as their ItemView scrollRect.
			int childCount = InfinityListMail.transform.childCount;
			for (int j = 0; j < childCount; j++)
			{
				ItemView orAddComponent = InfinityListMail.transform.GetChild(j).GetOrAddComponent<ItemView>();
				orAddComponent.scrollRect = ScrollMail;
			}
			TransNoMail.gameObject.SetActive(value: false);
		}
		else
		{
			// An empty provider is still set, so the list reflects zero mails while the no-mail
			// notice shows.
			InfinityListMail.SetDataProvider(new List<CLPFDfdL_MailInfo>());
			TransNoMail.gameObject.SetActive(value: true);
		}
	}

	private void onOpenMail(Msg msg)
	{
		int key = (int)msg.Content;
		// The popup appears only for non-null info, but the access request is sent either way.
		CLPFDfdL_MailInfo cLPFDfdL_MailInfo = mailInfo[key];
		if (cLPFDfdL_MailInfo != null)
		{
			MailPopCtrl.SetView(cLPFDfdL_MailInfo);
			MailPopCtrl.gameObject.SetActive(value: true);
		}
		Module.ReqMailAccess(key);
	}

	private void onFetchMail(Msg msg)
	{
		int id = (int)msg.Content;
		Module.ReqMailFetchItem(id);
	}

	private void onScrollMailValueChanged(Vector2 position)
	{
		// A verticalNormalizedPosition of 0 is the bottom, so reaching or overshooting it requests
		// more mail, at most once per second.
		if (!isMailChecking && ScrollMail.verticalNormalizedPosition <= 0f)
		{
			checkMoreMail();
		}
	}

	private void checkMoreMail()
	{
		isFirstInit = false;
		StartCoroutine(checkMailCoroutine());
		// The cooldown starts before the request, so the flag is already set if a scroll event
		// arrives meanwhile.
		Module.ReqMoreMail();
	}

	private IEnumerator checkMailCoroutine()
	{
		isMailChecking = true;
		// The flag clears on a fixed one-second timer, not on a server reply.
		yield return new WaitForSeconds(1f);
		isMailChecking = false;
	}

	private void onBtnDelete(GameObject gameObject, object eventData, params object[] arg)
	{
		// Passes the fixed value 2 to the remove request; no mail ID from the list is involved.
		Module.ReqMailRemove(2);
	}

	private void onTogClick(GameObject listener, object eventData, object[] args)
	{
		// args[0] must be an int. 0 shows only the mail area, 1 shows only the exchange records,
		// and any other value hides both.
		int num = (int)args[0];
		TransMailArea.gameObject.SetActive(num == 0);
		TransExchangeArea.gameObject.SetActive(num == 1);
	}
}
