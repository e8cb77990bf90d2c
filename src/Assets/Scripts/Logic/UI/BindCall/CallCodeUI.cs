/*
 * Prompts for a verification code for the player's phone and returns it to whichever panel opened
 * it. The opener passes a dictionary holding an Action<string> under "Callback" as the first UI
 * parameter. The confirm button accepts only a 4- or 6-digit code and hands it to the callback,
 * while the close button hands over string.Empty; in both cases this panel then closes. The phone
 * is shown with its middle digits masked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CallCodeUI : BaseNormalUI
{
    Text txtPhoneNumber;
    InputField inputCode;
    Button btnGetCode;
    Text txtGetCode;
    Button btnConfirm;
    Button btnClose;

    /// <summary>
    /// Set in SetUI. It receives the code on confirm and string.Empty on close.
    /// </summary>
    Action<string> callback;

    #region Property
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.CallCodeUI;
    }

    private Text TxtPhoneNumber
    {
        get
        {
            if (ReferenceEquals(txtPhoneNumber, null))
            {
                txtPhoneNumber = GameObjTool.GetTheChildComponent<Text>(gameObject, "PhoneNumber");
            }
            return txtPhoneNumber;
        }
    }

    private InputField InputCode
    {
        get
        {
            if (ReferenceEquals(inputCode, null))
            {
                inputCode = GameObjTool.GetTheChildComponent<InputField>(gameObject, "InputField");
            }
            return inputCode;
        }
    }

    private Button BtnGetCode
    {
        get
        {
            if (ReferenceEquals(btnGetCode, null))
            {
                btnGetCode = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnGain");
            }
            return btnGetCode;
        }
    }

    private Text TxtGetCode
    {
        get
        {
            if (ReferenceEquals(txtGetCode, null))
            {
                txtGetCode = GameObjTool.GetTheChildComponent<Text>(BtnGetCode.gameObject, "Text");
            }
            return txtGetCode;
        }
    }

    private Button BtnConfirm
    {
        get
        {
            if (ReferenceEquals(btnConfirm, null))
            {
                btnConfirm = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnOnlyOK");
            }
            return btnConfirm;
        }
    }

    private Button BtnClose
    {
        get
        {
            if (ReferenceEquals(btnClose, null))
            {
                btnClose = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnClose");
            }
            return btnClose;
        }
    }
    #endregion

    #region UIEvent
    /// <summary>
    /// A missing "Callback" key throws KeyNotFoundException. A first parameter that is not a
    /// dictionary causes a NullReferenceException. A callback value of another delegate type leaves
    /// callback null, so results are silently dropped.
    /// </summary>
    protected override void SetUI(object[] uiParams)
    {
        Dictionary<string, object> param = uiParams[0] as Dictionary<string, object>;
        callback = param["Callback"] as Action<string>;

        base.SetUI(uiParams);
    }
    #endregion

    #region Unity Function
    protected override void OnStart()
    {
        EventListener.Get(BtnGetCode).SetEventHandle(TouchTypeController.OnClick, onBtnGetCode);
        EventListener.Get(BtnConfirm).SetEventHandle(TouchTypeController.OnClick, onBtnConfirm);
        EventListener.Get(BtnClose).SetEventHandle(TouchTypeController.OnClick, onBtnClose);

        // A phone of 9 or more characters has the six characters from index 3 replaced. For
        // 13812345678, Substring(3, 6) is 123456, so the label shows 138******78. Shorter or empty
        // phones are shown unchanged.
        string phone = SingleLeon<GameMainController>.Instance.Player.Phone;
        if (!string.IsNullOrEmpty(phone) && phone.Length >= 9)
        {
            string phoneHide = phone.Substring(3, 6);
            phone = phone.Replace(phoneHide, "******");
        }
        TxtPhoneNumber.text = phone;
    }

    protected override void OnUpdate(float deltaTime)
    {

    }
    #endregion

    #region Callback
    private void onBtnGetCode(GameObject listener, object eventData, params object[] args)
    {

    }

    /// <summary>
    /// CheckValidWithLength is called with equal minimum and maximum, so only all-digit codes of
    /// exactly 4 or exactly 6 characters pass. Any other input shows a hint and keeps the panel
    /// open.
    /// </summary>
    private void onBtnConfirm(GameObject listener, object eventData, params object[] args)
    {
        string code = InputCode.text;
        if (!QL.CharacterCheck.CheckValidWithLength(code, QL.CharMask.Number, 4, 4) && !QL.CharacterCheck.CheckValidWithLength(code, QL.CharMask.Number, 6, 6))
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("请输入长度为4或6位数字的验证码");
            return;
        }
        // The callback runs before ClosePanel, so the opener reacts while this prompt is still
        // open.
        if (callback != null)
        {
            callback(code);
        }
        ClosePanel();
    }

    /// <summary>
    /// string.Empty signals cancellation; BindCallUI.onPhoneVerify closes itself when it receives
    /// it.
    /// </summary>
    private void onBtnClose(GameObject listener, object eventData, params object[] args)
    {
        if (callback != null)
        {
            callback(string.Empty);
        }
        ClosePanel();
    }
    #endregion
}
