/*
 * Shows the leave-game confirmation, which closes by itself after a 10-second countdown. OnStart
 * registers for the integral-gain reply, wires the two buttons, starts the countdown and sends the
 * query. When the reply arrives, the amount is shown in TxtAward. Confirming cancels auto and
 * clone modes on GopherCommonUI, quits the scene and clears GameDefine.IsInFishingGame. The other
 * button only closes the panel. The listener added in OnStart is removed in OnRelease.
 */
using DRAROZA;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class LeaveGameUI : BaseNormalUI
{
    #region 文本资源管理
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.LeaveGameUI;
    }

    protected override int UIOrder
    {
        get { return 21; }
    }

    private Text txtCountdown;
    public Text TxtCountdown
    {
        get
        {
            if (null == txtCountdown)
            {
                txtCountdown = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtCountdown");
            }
            return txtCountdown;
        }
    }
    private Text txtAward;
    public Text TxtAward
    {
        get
        {
            if (null == txtAward)
            {
                txtAward = GameObjTool.GetTheChildComponent<Text>(gameObject, "TxtAward");
            }
            return txtAward;
        }
    }
    private Button btnOK;
    public Button BtnOK
    {
        get
        {
            if (null == btnOK)
            {
                btnOK = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnOK");
            }
            return btnOK;
        }
    }
    private Button btnRelease;
    public Button BtnRelease
    {
        get
        {
            if (null == btnRelease)
            {
                btnRelease = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnRelease");
            }
            return btnRelease;
        }
    }
    #endregion

    #region 变量声明
    public MethodAction ConfirmCallback;
    private GopherCommonUI _fish;
    #endregion

    /// <summary>
    /// Seconds left before the panel closes itself. countTime counts it down, and the countdown
    /// only starts when the value is above zero.
    /// </summary>
    private int count = 10;
    protected override void OnStart()
    {
        _fish = SingInstance<PanelManager>.Instance.GetUI<GopherCommonUI>(UIKeyManager.GopherCommonUI);
        SingInstance<MsgCenter>.Instance.AddListener(EventCmd.NET_INTEGRAL_GAIN_QUERY_ACK, onIntegralQueryAck);
        EventListener.Get(BtnOK.transform).SetEventHandle(TouchTypeController.OnClick, onBtnOK);
        EventListener.Get(BtnRelease.transform).SetEventHandle(TouchTypeController.OnClick, onBtnRelease);
        if (count > 0)
        {
            StartCoroutine(countTime());
        }
        SingleBratador<NetWorkcCon>.Instance.SendIntegralGainQueryReq();
    }

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener(EventCmd.NET_INTEGRAL_GAIN_QUERY_ACK, onIntegralQueryAck);
    }

    /// <summary>
    /// With count at 10 the label shows 10 down to 1, each for one second, and then the panel
    /// closes.
    /// </summary>
    IEnumerator countTime()
    {
        TxtCountdown.gameObject.SetActive(true);
        while (count > 0)
        {
            TxtCountdown.text = string.Format($"({count}秒过后自动关闭)");
            yield return new WaitForSeconds(1);
            count--;
        }
        ClosePanel();
    }

    /// <summary>
    /// Auto and clone modes are cancelled on the common UI before the scene is quit.
    /// </summary>
    private void onBtnOK(GameObject gameObject, object eventData, params object[] args)
    {
        _fish.CancelAllAuto();
        _fish.CancelAllClone();
        SingleBratador<GameMainController>.Instance.DoQuitScene();
        GameDefine.IsInFishingGame = false;
        ClosePanel();
    }

    private void onBtnRelease(GameObject gameObject, object eventData, params object[] args)
    {
        ClosePanel();
    }

    /// <summary>
    /// Expects the message content to be CLFRChojiDishu_IntegralGainQueryAck. The gain is divided
    /// by 10000 using integer division, so 123456 is shown as 12.
    /// </summary>
    private void onIntegralQueryAck(Msg msg)
    {
        CLFRChojiDishu_IntegralGainQueryAck msgcontent = msg.Content as CLFRChojiDishu_IntegralGainQueryAck;
        long integralGain = msgcontent.gain_integral / 10000; ;
        TxtAward.text = $"本场已获得<color=#FFE225><size=40>{integralGain}</size></color>";

    }
}
