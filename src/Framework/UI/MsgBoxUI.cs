/*
 * Message box that PanelManager creates for each request. Show stores the callbacks and their
 * arguments, fills the texts, wires btnOK and btnCancel through EventListener, and starts a
 * countdown that Update runs down. When the countdown ends, the box closes without calling either
 * callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// 消息框（PanelManager.OpenMsgBoxUI）：视图 Resources/UI/MsgBoxUI，盖在所有面板之上，同时只有一个。
// 确定/取消关闭它并调用对应回调（带登记的参数）；time 秒后没有操作则自动关闭，不调用回调。
public class MsgBoxUI : MonoBehaviour
{
    public const string ViewPath = "UI/MsgBoxUI";

    private Action<object> okAction;
    private object okArgs;
    private Action<object> cancelAction;
    private object cancelArgs;
    private float remaining;
    private Text txtCountdown;

    public void Show(string content, int time, EnumMsgBoxType type, Action<object> okAction, object okArgs,
        Action<object> cancelAction, object cancelArgs)
    {
        this.okAction = okAction;
        this.okArgs = okArgs;
        this.cancelAction = cancelAction;
        this.cancelArgs = cancelArgs;
        GameObjTool.GetTheChildComponent<Text>(gameObject, "txtContent").text = content;
        txtCountdown = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtCountdown");
        // EnumMsgBoxType.OK_CANCEL：两个按钮都显示
        EventListener.Get(GameObjTool.FindTheChild(gameObject, "btnOK").gameObject)
            .SetEventHandle(TouchTypeController.OnClick, onBtnOK);
        EventListener.Get(GameObjTool.FindTheChild(gameObject, "btnCancel").gameObject)
            .SetEventHandle(TouchTypeController.OnClick, onBtnCancel);
        // A time of 0 or less leaves remaining non-positive, so Update never counts down and the
        // box waits for a button.
        remaining = time;
        showCountdown();
    }

    public void Close()
    {
        Destroy(gameObject);
    }

    private void Update()
    {
        if (remaining <= 0f)
        {
            return;
        }
        // Counts with the scaled Time.deltaTime, so a Time.timeScale of 0 freezes the countdown.
        remaining -= Time.deltaTime;
        if (remaining <= 0f)
        {
            Close();
            return;
        }
        showCountdown();
    }

    private void showCountdown()
    {
        if (txtCountdown != null)
        {
            // Rounds up, so 4.2 seconds left shows as 5.
            txtCountdown.text = remaining > 0f ? string.Format("({0}秒过后自动关闭)", Mathf.CeilToInt(remaining)) : string.Empty;
        }
    }

    private void onBtnOK(GameObject listener, object eventData, object[] args)
    {
        // Unity's Destroy only takes effect at the end of the frame, so the callback still runs
        // after Close; closing first means the box goes away even if the callback throws.
        Close();
        if (okAction != null)
        {
            okAction(okArgs);
        }
    }

    private void onBtnCancel(GameObject listener, object eventData, object[] args)
    {
        Close();
        if (cancelAction != null)
        {
            cancelAction(cancelArgs);
        }
    }
}
