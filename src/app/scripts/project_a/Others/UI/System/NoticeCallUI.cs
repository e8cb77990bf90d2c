/*
 * Shows one scrolling notice and closes itself. SetUI stores the text, and OnStart measures the
 * mask width and starts a coroutine. The coroutine parks the text sprite at the mask's right edge,
 * waits two seconds, then slides it linearly across and closes the panel when the tween ends.
 * OnRelease then informs NormalModule.
 */
using DG.Tweening;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NoticeCallUI : BaseNormalUI
{
	private NormalModule module;
	private TextMeshProUGUI txtNotice;
	private RectTransform rectMask;
	private RectTransform rectImgSprite;
	private float rectMaskWidth;
	private string showText = string.Empty;
	private Tweener moveTweener;

	/// <summary>
	/// Escape does not close the notice.
	/// </summary>
	public override bool EscapeClose => false;

	protected override int UIOrder => 19;

	protected override EnumAnimationType AnimType => EnumAnimationType.None;

	public override UIKeyManager GetUIType()
	{
		return UIKeyManager.NoticeCallUI;
	}

	private NormalModule Module
	{
		get
		{
			if (module == null)
			{
				module = SingInstance<MsgModlManager>.Instance.Get<NormalModule>();
			}
			return module;
		}
	}

	private TextMeshProUGUI TxtNotice
	{
		get
		{
			if (ReferenceEquals(txtNotice, null))
			{
				txtNotice = GameObjTool.GetTheChildComponent<TextMeshProUGUI>(base.gameObject, "txtNotice");
			}
			return txtNotice;
		}
	}

	private RectTransform RectMask
	{
		get
		{
			if (ReferenceEquals(rectMask, null))
			{
				rectMask = GameObjTool.GetTheChildComponent<RectTransform>(base.gameObject, "rectMask");
			}
			return rectMask;
		}
	}

	private RectTransform RectImgSprite
	{
		get
		{
			if (ReferenceEquals(rectImgSprite, null))
			{
				rectImgSprite = (RectMask.GetChild(0) as RectTransform);
			}
			return rectImgSprite;
		}
	}

	protected override void SetUI(params object[] uiParams)
	{
		// uiParams[0] must be the notice string.
		showText = (string)uiParams[0];
	}

	protected override void OnStart()
	{
		// The width is read once. The sprite travels from +width to -width in 8 seconds, so a
		// 400-unit mask means 800 units at 100 units per second.
		rectMaskWidth = RectMask.rect.width;
		StartCoroutine(moveTxtNotice());
	}

	protected override void OnRelease()
	{
		Module.OnCloseSystemNotice();
	}

	private IEnumerator moveTxtNotice()
	{
		TxtNotice.text = showText;
		RectImgSprite.localPosition = new Vector3(rectMaskWidth, 0f, 0f);
		yield return new WaitForSeconds(2f);
		// 从遮罩右边移出左边，移完关闭，显示下一条
		moveTweener = RectImgSprite.DOLocalMoveX(-rectMaskWidth, 8f).SetEase(Ease.Linear).OnComplete(ClosePanel);
	}
}
