/*
 * Binds the three login-screen buttons in OnStart. Guest login sends a connect request through
 * LoginAcountModule, while phone login and the privacy button each open a panel through
 * PanelManager. EscapeClose always returns false.
 */
using UnityEngine;

// 登录界面：游客(设备号)登录，手机号登录(RegisterAcountUI)，隐私指引
public class LoginGameUI : BaseNormalUI
{
    public override bool EscapeClose
    {
        get { return false; }
    }

    protected override void OnStart()
    {
        // The handlers are attached only here, so the buttons do nothing until OnStart has run.
        EventListener.Get(Find("BtnGuestLogin").gameObject).SetEventHandle(TouchTypeController.OnClick, onBtnGuestLogin);
        EventListener.Get(Find("BtnPhoneLogin").gameObject).SetEventHandle(TouchTypeController.OnClick, onBtnPhoneLogin);
        EventListener.Get(Find("BtnPrivacy").gameObject).SetEventHandle(TouchTypeController.OnClick, onBtnPrivacy);
    }

    private void onBtnGuestLogin(GameObject listener, object eventData, object[] args)
    {
        SingInstance<MsgModlManager>.Instance.Get<LoginAcountModule>().SendNetConnect(1);
    }

    private void onBtnPhoneLogin(GameObject listener, object eventData, object[] args)
    {
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.RegisterAcountUI);
    }

    private void onBtnPrivacy(GameObject listener, object eventData, object[] args)
    {
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.PrivacyGuidelinesUI);
    }
}
