/*
 * A popup that shows a message and closes itself after a ten-second countdown. The OK button plays
 * a rewarded ad whose callback sends shop purchase 2, and the release button just closes. Callers
 * open the panel and then call InitShow to set the message text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.EventSystems;

public class GameTipUI : BaseNormalUI
{
    Text txtCountdown;

    Text txtAward;
    GameDefineModule module;
    private Button btnOK;
    private Button btnRelease;
    public MethodAction ConfirmCallback;

    /// <summary>
    /// Seconds left before the panel closes itself; if it is zero or less when OnStart runs, no
    /// countdown starts and the panel stays open.
    /// </summary>
    int count = 10;

    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.GameTipUI;
    }

    protected override int UIOrder => 19;

    public Text TxtCountdown
    {
        get
        {
            if (null == txtCountdown)
                txtCountdown = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtCountdown");
            return txtCountdown;
        }
    }
    public Text TxtAward
    {
        get
        {
            if (null == txtAward)
                txtAward = GameObjTool.GetTheChildComponent<Text>(gameObject, "TxtAward");
            return txtAward;
        }
    }
    GameDefineModule Module
    {
        get
        {
            if (module == null)
                module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            return module;
        }
    }
    public Button BtnOK
    {
        get
        {
            if (null == btnOK)
                btnOK = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnOK");
            return btnOK;
        }
    }

    public Button BtnRelease
    {
        get
        {
            if (null == btnRelease)
                btnRelease = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnRelease");
            return btnRelease;
        }
    }
    protected override void OnStart()
    {
        EventListener.Get(BtnOK.transform).SetEventHandle(TouchTypeController.OnClick, onBtnOK);
        EventListener.Get(BtnRelease.transform).SetEventHandle(TouchTypeController.OnClick, onBtnRelease);

        if (count > 0)
            StartCoroutine(countTime());
    }
    public void InitShow(string text = "")
    {
        // An empty string keeps the existing text. The message goes into the Text on the countdown
        // label's parent, not into the countdown label itself.
        if (text != string.Empty)
        {
            TxtCountdown.transform.parent.GetComponent<Text>().text = text;
        }
    }
    protected override void OnRelease()
    {
    }

    IEnumerator countTime()
    {
        TxtCountdown.gameObject.SetActive(true);
        // The label counts down from "(10…)" to "(1…)", waiting one second at each step, and the
        // panel closes once count reaches 0.
        while (count > 0)
        {
            TxtCountdown.text = $"({count}秒过后自动关闭)";
            yield return new WaitForSeconds(1);
            count--;
        }
        ClosePanel();
    }

    void onBtnOK(GameObject gameObject, object eventData, params object[] args)
    {
        // The panel closes right after the ad is requested; the purchase is sent only from the ad
        // callback.
        ByteDanceAd.ShowRwdAd(AdType.Shop, (a) =>
        {
            Module.SendShopBuy(2);
        }, 2);
        ClosePanel();
    }
    void onBtnRelease(GameObject gameObject, object eventData, params object[] args)
    {
        ClosePanel();
    }
}
