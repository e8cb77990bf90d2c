/*
 * Phone account panel with two pages: page 0 binds a phone using a code and a password, and page 1
 * changes the bound phone. SetUI stores the page from the first UI parameter, and OnStart then
 * wires the buttons, subscribes to the three server acks and shows that page. On page 1,
 * CallCodeUI is opened first; the code it returns starts the change by sending CHANGE1 with the
 * player's current phone, and the confirm button then sends CHANGE2 with the new phone. The bind
 * and CHANGE2 acks close the panel, and OnRelease removes the same ack listeners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BindCallUI : BaseNormalUI
{
    #region Variate
    /// <summary>
    /// Filled on first use by the Module property and reused after that.
    /// </summary>
    private GameDefineModule module;

    //绑定区域
    private RectTransform rectBind;
    private InputField inputBindPhone;
    private InputField inputBindCode;
    private Button btnBindCode;
    private Text txtBindCode;
    private InputField inputBindPassword;
    private InputField inputBindPasswordConfirm;
    private Button btnBindConfirm;

    //换绑区域
    private RectTransform rectChange;
    private InputField inputChangePhone;
    private InputField inputChangeCode;
    private Button btnChangeCode;
    private Text txtChangeCode;
    private Button btnChangeConfirm;
    private Button btnChangeCancel;

    /// <summary>
    /// Page index stored by SetUI. 0 shows the bind area and 1 shows the change area and also opens
    /// the code prompt.
    /// </summary>
    int curPage;
    #endregion

    #region Property
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.BindCallUI;
    }

    /// <summary>
    /// Looks up GameDefineModule from MsgModlManager on first access and caches it, so every
    /// request below goes through the same module instance.
    /// </summary>
    private GameDefineModule Module
    {
        get
        {
            if (Equals(module, null))
            {
                module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            }
            return module;
        }
    }

    /// <summary>
    /// Each control is found by child name on first access and then cached. Bind-area controls are
    /// searched under BindingTel, so they depend on this property resolving first.
    /// </summary>
    private RectTransform RectBind
    {
        get
        {
            if (ReferenceEquals(rectBind, null))
            {
                rectBind = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "BindingTel");
            }
            return rectBind;
        }
    }

    private InputField InputBindPhone
    {
        get
        {
            if (ReferenceEquals(inputBindPhone, null))
            {
                inputBindPhone = GameObjTool.GetTheChildComponent<InputField>(RectBind.gameObject, "InputPhone");
            }
            return inputBindPhone;
        }
    }

    private InputField InputBindCode
    {
        get
        {
            if (ReferenceEquals(inputBindCode, null))
            {
                inputBindCode = GameObjTool.GetTheChildComponent<InputField>(RectBind.gameObject, "InputCode");
            }
            return inputBindCode;
        }
    }

    private Button BtnBindCode
    {
        get
        {
            if (ReferenceEquals(btnBindCode, null))
            {
                btnBindCode = GameObjTool.GetTheChildComponent<Button>(RectBind.gameObject, "btnGain");
            }
            return btnBindCode;
        }
    }

    /// <summary>
    /// Label inside the bind-area code button, found under that button rather than under the area.
    /// </summary>
    private Text TxtBindCode
    {
        get
        {
            if (ReferenceEquals(txtBindCode, null))
            {
                txtBindCode = GameObjTool.GetTheChildComponent<Text>(BtnBindCode.gameObject, "Text");
            }
            return txtBindCode;
        }
    }

    private InputField InputBindPassword
    {
        get
        {
            if (ReferenceEquals(inputBindPassword, null))
            {
                inputBindPassword = GameObjTool.GetTheChildComponent<InputField>(RectBind.gameObject, "InputPassword");
            }
            return inputBindPassword;
        }
    }

    private InputField InputBindPasswordConfirm
    {
        get
        {
            if (ReferenceEquals(inputBindPasswordConfirm, null))
            {
                inputBindPasswordConfirm = GameObjTool.GetTheChildComponent<InputField>(RectBind.gameObject, "InputPasswordConfirm");
            }
            return inputBindPasswordConfirm;
        }
    }

    private Button BtnBindConfirm
    {
        get
        {
            if (ReferenceEquals(btnBindConfirm, null))
            {
                btnBindConfirm = GameObjTool.GetTheChildComponent<Button>(RectBind.gameObject, "btnOnlyOK");
            }
            return btnBindConfirm;
        }
    }

    /// <summary>
    /// Change-area controls are searched under BindingNewTel. Both areas use the same child names
    /// (InputPhone, InputCode, btnGain, btnOnlyOK), so each lookup must stay scoped to its own
    /// area. A search of the whole panel could return the other area's control.
    /// </summary>
    private RectTransform RectChange
    {
        get
        {
            if (ReferenceEquals(rectChange, null))
            {
                rectChange = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "BindingNewTel");
            }
            return rectChange;
        }
    }

    private InputField InputChangePhone
    {
        get
        {
            if (ReferenceEquals(inputChangePhone, null))
            {
                inputChangePhone = GameObjTool.GetTheChildComponent<InputField>(RectChange.gameObject, "InputPhone");
            }
            return inputChangePhone;
        }
    }

    private InputField InputChangeCode
    {
        get
        {
            if (ReferenceEquals(inputChangeCode, null))
            {
                inputChangeCode = GameObjTool.GetTheChildComponent<InputField>(RectChange.gameObject, "InputCode");
            }
            return inputChangeCode;
        }
    }

    private Button BtnChangeCode
    {
        get
        {
            if (ReferenceEquals(btnChangeCode, null))
            {
                btnChangeCode = GameObjTool.GetTheChildComponent<Button>(RectChange.gameObject, "btnGain");
            }
            return btnChangeCode;
        }
    }

    private Text TxtChangeCode
    {
        get
        {
            if (ReferenceEquals(txtChangeCode, null))
            {
                txtChangeCode = GameObjTool.GetTheChildComponent<Text>(BtnChangeCode.gameObject, "Text");
            }
            return txtChangeCode;
        }
    }

    private Button BtnChangeConfirm
    {
        get
        {
            if (ReferenceEquals(btnChangeConfirm, null))
            {
                btnChangeConfirm = GameObjTool.GetTheChildComponent<Button>(RectChange.gameObject, "btnOnlyOK");
            }
            return btnChangeConfirm;
        }
    }

    private Button BtnChangeCancel
    {
        get
        {
            if (ReferenceEquals(btnChangeCancel, null))
            {
                btnChangeCancel = GameObjTool.GetTheChildComponent<Button>(RectChange.gameObject, "btnRelease");
            }
            return btnChangeCancel;
        }
    }
    #endregion

    #region Event
    /// <summary>
    /// setView(curPage) runs last and relies on SetUI having stored curPage. On page 1 it opens the
    /// code prompt straight away, after the ack listeners are already in place.
    /// </summary>
    protected override void OnStart()
    {
        EventListener.Get(BtnBindCode).SetEventHandle(TouchTypeController.OnClick, onBtnBindSendCode);
        EventListener.Get(BtnBindConfirm).SetEventHandle(TouchTypeController.OnClick, onBtnBindConfirm);
        EventListener.Get(BtnChangeCode).SetEventHandle(TouchTypeController.OnClick, onBtnChangeSendCode);
        EventListener.Get(BtnChangeConfirm).SetEventHandle(TouchTypeController.OnClick, onBtnChangeConfirm);
        EventListener.Get(BtnChangeCancel).SetEventHandle(TouchTypeController.OnClick, onBtnChangeCancel);

        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ACCOUNT_PHONE_BIND_ACK", onPhoneBindAck);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ACCOUNT_PHONE_CHANGE1_ACK", onAccountPhoneChange1Ack);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ACCOUNT_PHONE_CHANGE2_ACK", onAccountPhoneChange2Ack);

        setView(curPage);
    }

    /// <summary>
    /// Removes the three ack listeners with the same handler references used in OnStart, so a
    /// released panel no longer reacts to these messages.
    /// </summary>
    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ACCOUNT_PHONE_BIND_ACK", onPhoneBindAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ACCOUNT_PHONE_CHANGE1_ACK", onAccountPhoneChange1Ack);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ACCOUNT_PHONE_CHANGE2_ACK", onAccountPhoneChange2Ack);
    }

    protected override void OnUpdate(float deltaTime)
    {

    }

    /// <summary>
    /// The page comes from the first parameter through ToString and int.Parse, so both 1 and "1"
    /// select page 1, and a non-numeric value throws FormatException. With no parameters the page
    /// is 0.
    /// </summary>
    protected override void SetUI(object[] uiParams)
    {
        curPage = uiParams.Length > 0 ? int.Parse(uiParams[0].ToString()) : 0;
        base.SetUI(uiParams);
    }
    #endregion

    #region Function
    /// <summary>
    /// Only one area is active for page 0 or 1, and any other value hides both areas. For page 1
    /// the callback is passed inside a dictionary under the key "Callback", which is the key
    /// CallCodeUI.SetUI reads.
    /// </summary>
    private void setView(int page)
    {
        RectBind.gameObject.SetActive(page == 0);
        RectChange.gameObject.SetActive(page == 1);

        if (page == 1)
        {
            Action<string> call = (code) =>
            {
                onPhoneVerify(code);
            };
            Dictionary<string, object> param = new Dictionary<string, object>()
            {
                { "Callback", call },
            };
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.CallCodeUI, param);
        }
    }

    /// <summary>
    /// CallCodeUI passes string.Empty when its close button is pressed, so an empty code abandons
    /// the change and closes this panel too. Any other code is sent with the player's current phone
    /// as the first step of the change.
    /// </summary>
    private void onPhoneVerify(string code)
    {
        if (string.IsNullOrEmpty(code))
        {
            ClosePanel();
        }
        else
        {
            Module.SendAccountPhoneChange1Req(SingleLeon<GameMainController>.Instance.Player.Phone, string.Empty, string.Empty, code);
        }
    }
    #endregion

    #region Callback
    void onBtnBindSendCode(GameObject listener, object eventData, params object[] args)
    {

    }

    /// <summary>
    /// RegisterAcountUI.CheckInput checks the phone and both password fields, and the request is
    /// sent only when it returns true. The panel stays open here and closes when
    /// CLIENT_ACCOUNT_PHONE_BIND_ACK arrives.
    /// </summary>
    void onBtnBindConfirm(GameObject listener, object eventData, params object[] args)
    {
        if (RegisterAcountUI.CheckInput(InputBindPhone.text, InputBindPassword.text, InputBindPasswordConfirm.text))
        {
            Module.SendAccountPhoneBindReq(InputBindPhone.text, string.Empty, string.Empty, InputBindCode.text, InputBindPassword.text);
        }
    }

    void onBtnChangeSendCode(GameObject listener, object eventData, params object[] args)
    {

    }

    /// <summary>
    /// Second step of the change: the new phone must pass RegisterAcountUI.CheckPhone, and it is
    /// then sent with the code typed in this area. The panel closes when the CHANGE2 ack arrives.
    /// </summary>
    void onBtnChangeConfirm(GameObject listener, object eventData, params object[] args)
    {
        if (RegisterAcountUI.CheckPhone(InputChangePhone.text))
        {
            Module.SendAccountPhoneChange2Req(InputChangePhone.text, string.Empty, string.Empty, InputChangeCode.text);
        }
    }

    void onBtnChangeCancel(GameObject listener, object eventData, params object[] args)
    {
        ClosePanel();
    }

    /// <summary>
    /// Closes on any bind ack, without reading the message.
    /// </summary>
    void onPhoneBindAck(Msg msg)
    {
        ClosePanel();
    }

    void onAccountPhoneChange1Ack(Msg msg)
    {

    }

    /// <summary>
    /// Closes on any CHANGE2 ack, without reading the message.
    /// </summary>
    void onAccountPhoneChange2Ack(Msg msg)
    {
        ClosePanel();
    }
    #endregion
}
