/*
 * A three-panel account screen (login, register and password retrieval) that lives under one
 * GameObject and shows exactly one panel at a time. Child widgets are found by name on first use
 * through lazily cached properties, and OnStart binds all nine buttons to their click handlers.
 * Register and retrieve first validate input with the shared static checks, then ask the server
 * whether the phone number exists before sending their request. Successful login or password
 * change writes the credentials to PlayerPrefs, and fillWithLocalAccount reads them back into the
 * login fields whenever the login panel is shown again.
 */
using QL;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RegisterAcountUI : BaseNormalUI
{
    /// <summary>
    /// Cached message module, fetched from MsgModlManager the first time Module is read.
    /// </summary>
    private LoginAcountModule module;
    /// <summary>
    /// Each widget field below is empty until its property is first read, which finds the component
    /// by child name and keeps it.
    /// </summary>
    private RectTransform rectLogin;
    private InputField inputLoginId;
    private InputField inputLoginPassword;
    private RectTransform btnLoginRegister;
    private RectTransform btnLoginLogin;
    private RectTransform btnLoginRetrieve;
    private RectTransform rectRegister;
    private InputField inputRegisterId;
    private InputField inputRegisterVerify;
    private RectTransform btnRegisterVerify;
    private Text txtRegisterVerify;
    private InputField inputRegisterPassword;
    private InputField inputRegisterPasswordConfirm;
    private RectTransform btnRegisterCancel;
    private RectTransform btnRegisterConfirm;
    private RectTransform rectRetrieve;
    private InputField inputRetrieveId;
    private InputField inputRetrieveVerify;
    private RectTransform btnRetrieveVerify;
    private Text txtRetrieveVerify;
    private InputField inputRetrievePassword;
    private InputField inputRetrievePasswordConfirm;
    private RectTransform btnRetrieveCancel;
    private RectTransform btnRetrieveConfirm;
    /// <summary>
    /// Visible panel: 1 login, 2 register, 3 retrieve, set by every handler that switches panels.
    /// </summary>
    private int curPage = 1;

    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.RegisterAcountUI;
    }

    /// <summary>
    /// Lazily resolves the login module once, so callbacks that run later reuse the same instance.
    /// </summary>
    public LoginAcountModule Module
    {
        get
        {
            if (module == null)
            {
                module = SingInstance<MsgModlManager>.Instance.Get<LoginAcountModule>();
            }
            return module;
        }
    }

    private RectTransform RectLogin
    {
        get
        {
            // ReferenceEquals skips Unity's overloaded null check, so a lookup that returns null
            // is retried on the next access, while a cached component is kept as is.
            if (object.ReferenceEquals(rectLogin, null))
            {
                rectLogin = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "Login");
            }
            return rectLogin;
        }
    }

    private InputField InputLoginId
    {
        get
        {
            if (object.ReferenceEquals(inputLoginId, null))
            {
                inputLoginId = GameObjTool.GetTheChildComponent<InputField>(RectLogin.gameObject, "ID");
            }
            return inputLoginId;
        }
    }

    private InputField InputLoginPassword
    {
        get
        {
            if (object.ReferenceEquals(inputLoginPassword, null))
            {
                inputLoginPassword = GameObjTool.GetTheChildComponent<InputField>(RectLogin.gameObject, "Password");
            }
            return inputLoginPassword;
        }
    }

    private RectTransform BtnLoginRegister
    {
        get
        {
            if (object.ReferenceEquals(btnLoginRegister, null))
            {
                // The name is looked up under the login panel, so it does not clash with the
                // register and retrieve confirm buttons, which are also named BtnRegister inside
                // their own panels.
                btnLoginRegister = GameObjTool.GetTheChildComponent<RectTransform>(RectLogin.gameObject, "BtnRegister");
            }
            return btnLoginRegister;
        }
    }

    private RectTransform BtnLoginLogin
    {
        get
        {
            if (object.ReferenceEquals(btnLoginLogin, null))
            {
                btnLoginLogin = GameObjTool.GetTheChildComponent<RectTransform>(RectLogin.gameObject, "BtnLogin");
            }
            return btnLoginLogin;
        }
    }

    private RectTransform BtnLoginRetrieve
    {
        get
        {
            if (object.ReferenceEquals(btnLoginRetrieve, null))
            {
                btnLoginRetrieve = GameObjTool.GetTheChildComponent<RectTransform>(RectLogin.gameObject, "BtnPassword");
            }
            return btnLoginRetrieve;
        }
    }

    private RectTransform RectRegister
    {
        get
        {
            if (object.ReferenceEquals(rectRegister, null))
            {
                rectRegister = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "Register");
            }
            return rectRegister;
        }
    }

    private InputField InputRegisterId
    {
        get
        {
            if (object.ReferenceEquals(inputRegisterId, null))
            {
                inputRegisterId = GameObjTool.GetTheChildComponent<InputField>(RectRegister.gameObject, "ID");
            }
            return inputRegisterId;
        }
    }

    private InputField InputRegisterVerify
    {
        get
        {
            if (object.ReferenceEquals(inputRegisterVerify, null))
            {
                inputRegisterVerify = GameObjTool.GetTheChildComponent<InputField>(RectRegister.gameObject, "Verify");
            }
            return inputRegisterVerify;
        }
    }

    private RectTransform BtnRegisterVerify
    {
        get
        {
            if (object.ReferenceEquals(btnRegisterVerify, null))
            {
                // Found under the verify input field, not directly under the register panel.
                btnRegisterVerify = GameObjTool.GetTheChildComponent<RectTransform>(InputRegisterVerify.gameObject, "BtnVerify");
            }
            return btnRegisterVerify;
        }
    }

    private Text TxtRegisterVerify
    {
        get
        {
            if (object.ReferenceEquals(txtRegisterVerify, null))
            {
                // Label of the verify button, found as the child named Font of that button.
                txtRegisterVerify = GameObjTool.GetTheChildComponent<Text>(BtnRegisterVerify.gameObject, "Font");
            }
            return txtRegisterVerify;
        }
    }

    private InputField InputRegisterPassword
    {
        get
        {
            if (object.ReferenceEquals(inputRegisterPassword, null))
            {
                inputRegisterPassword = GameObjTool.GetTheChildComponent<InputField>(RectRegister.gameObject, "Password");
            }
            return inputRegisterPassword;
        }
    }

    private InputField InputRegisterPasswordConfirm
    {
        get
        {
            if (object.ReferenceEquals(inputRegisterPasswordConfirm, null))
            {
                inputRegisterPasswordConfirm = GameObjTool.GetTheChildComponent<InputField>(RectRegister.gameObject, "AgainPassword");
            }
            return inputRegisterPasswordConfirm;
        }
    }

    private RectTransform BtnRegisterCancel
    {
        get
        {
            if (object.ReferenceEquals(btnRegisterCancel, null))
            {
                btnRegisterCancel = GameObjTool.GetTheChildComponent<RectTransform>(RectRegister.gameObject, "BtnCancel");
            }
            return btnRegisterCancel;
        }
    }

    private RectTransform BtnRegisterConfirm
    {
        get
        {
            if (object.ReferenceEquals(btnRegisterConfirm, null))
            {
                // Same child name as the login panel's register button, told apart only by the
                // parent it is searched under.
                btnRegisterConfirm = GameObjTool.GetTheChildComponent<RectTransform>(RectRegister.gameObject, "BtnRegister");
            }
            return btnRegisterConfirm;
        }
    }

    private RectTransform RectRetrieve
    {
        get
        {
            if (object.ReferenceEquals(rectRetrieve, null))
            {
                rectRetrieve = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "RetrievePassword");
            }
            return rectRetrieve;
        }
    }

    private InputField InputRetrieveId
    {
        get
        {
            if (object.ReferenceEquals(inputRetrieveId, null))
            {
                inputRetrieveId = GameObjTool.GetTheChildComponent<InputField>(RectRetrieve.gameObject, "ID");
            }
            return inputRetrieveId;
        }
    }

    private InputField InputRetrieveVerify
    {
        get
        {
            if (object.ReferenceEquals(inputRetrieveVerify, null))
            {
                inputRetrieveVerify = GameObjTool.GetTheChildComponent<InputField>(RectRetrieve.gameObject, "Verify");
            }
            return inputRetrieveVerify;
        }
    }

    private RectTransform BtnRetrieveVerify
    {
        get
        {
            if (object.ReferenceEquals(btnRetrieveVerify, null))
            {
                // Retrieve counterpart of the register verify button, nested under its own verify
                // input.
                btnRetrieveVerify = GameObjTool.GetTheChildComponent<RectTransform>(InputRetrieveVerify.gameObject, "BtnVerify");
            }
            return btnRetrieveVerify;
        }
    }

    private Text TxtRetrieveVerify
    {
        get
        {
            if (object.ReferenceEquals(txtRetrieveVerify, null))
            {
                txtRetrieveVerify = GameObjTool.GetTheChildComponent<Text>(BtnRetrieveVerify.gameObject, "Font");
            }
            return txtRetrieveVerify;
        }
    }

    private InputField InputRetrievePassword
    {
        get
        {
            if (object.ReferenceEquals(inputRetrievePassword, null))
            {
                inputRetrievePassword = GameObjTool.GetTheChildComponent<InputField>(RectRetrieve.gameObject, "Password");
            }
            return inputRetrievePassword;
        }
    }

    private InputField InputRetrievePasswordConfirm
    {
        get
        {
            if (object.ReferenceEquals(inputRetrievePasswordConfirm, null))
            {
                inputRetrievePasswordConfirm = GameObjTool.GetTheChildComponent<InputField>(RectRetrieve.gameObject, "AgainPassword");
            }
            return inputRetrievePasswordConfirm;
        }
    }

    private RectTransform BtnRetrieveCancel
    {
        get
        {
            if (object.ReferenceEquals(btnRetrieveCancel, null))
            {
                btnRetrieveCancel = GameObjTool.GetTheChildComponent<RectTransform>(RectRetrieve.gameObject, "BtnCancel");
            }
            return btnRetrieveCancel;
        }
    }

    private RectTransform BtnRetrieveConfirm
    {
        get
        {
            if (object.ReferenceEquals(btnRetrieveConfirm, null))
            {
                btnRetrieveConfirm = GameObjTool.GetTheChildComponent<RectTransform>(RectRetrieve.gameObject, "BtnRegister");
            }
            return btnRetrieveConfirm;
        }
    }

    protected override void OnAwake()
    {
        // The screen always starts on the login panel.
        curPage = 1;
    }

    protected override void OnStart()
    {
        // Reading each button property here is what first resolves the panel and button objects
        // from the hierarchy.
        EventListener.Get(BtnLoginLogin).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnLoginLogin));
        EventListener.Get(BtnLoginRegister).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnLoginRegister));
        EventListener.Get(BtnLoginRetrieve).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnLoginRetrieve));

        EventListener.Get(BtnRegisterVerify).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnRegisterVerify));
        EventListener.Get(BtnRegisterConfirm).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnRegisterConfirm));
        EventListener.Get(BtnRegisterCancel).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnRegisterCancel));

        EventListener.Get(BtnRetrieveVerify).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnRetrieveVerify));
        EventListener.Get(BtnRetrieveConfirm).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnRetrieveConfirm));
        EventListener.Get(BtnRetrieveCancel).SetEventHandle(TouchTypeController.OnClick, new OnTouchEventHandle(onBtnRetrieveCancel));

        // Prefills the login fields from a previous successful login or password change, if any.
        fillWithLocalAccount();
    }

    protected override void OnUpdate(float deltaTime)
    {
    }

    protected override void OnRelease()
    {
    }

    private void onBtnLoginLogin(GameObject listener, object eventData, params object[] args)
    {
        string phoneStr = InputLoginId.text;
        // Phone check with the Number mask and both bounds at 11; the handler stops after the
        // first failed check and only shows a hint.
        if (!QL.CharacterCheck.CheckValidWithLength(phoneStr, QL.CharMask.Number, 11, 11))
        {
            SingleBratador<GameMainController>.Instance.CreateHintMsg("请输入11位数字手机号码");
            return;
        }
        string pwdStr = InputLoginPassword.text;
        // Password check with the LetterNumber mask and bounds 6 and 20, the same arguments
        // CheckInput uses.
        if (!QL.CharacterCheck.CheckValidWithLength(pwdStr, QL.CharMask.LetterNumber, 6, 20))
        {
            SingleBratador<GameMainController>.Instance.CreateHintMsg("请输入长度6-20位的密码");
            return;
        }
        // The callback captures phoneStr and pwdStr, so it saves the values that were validated
        // even if the fields change while the request is pending.
        SingleBratador<NetWorkcCon>.Instance.SendAccountLoginRequest(phoneStr, pwdStr, delegate (string token)
        {
            PlayerPrefs.SetString("PhoneAccount", phoneStr);
            PlayerPrefs.SetString("PhonePassword", pwdStr);
            // The token and login type 2 are stored on GameDefine before SendNetConnect is called
            // with that type.
            GameDefine.LoginToken = token;
            GameDefine.LoginType = 2;
            Module.SendNetConnect(GameDefine.LoginType);
        });
    }

    // 与登录相同的手机号检查(绑定、换绑手机号也用)
    public static bool CheckPhone(string phoneStr)
    {
        // Shows the hint as a side effect, so callers only need to return on false.
        if (!QL.CharacterCheck.CheckValidWithLength(phoneStr, QL.CharMask.Number, 11, 11))
        {
            SingleBratador<GameMainController>.Instance.CreateHintMsg("请输入11位数字手机号码");
            return false;
        }
        return true;
    }

    // 与登录相同的检查，另外两次输入的密码要一致
    public static bool CheckInput(string phoneStr, string pwdStr, string pwdAgain)
    {
        // Checks run in order phone, password length, then match, and stop at the first failure
        // with one hint; for example, if the first two pass, "abc123" and "abc124" stop at the
        // last step.
        if (!CheckPhone(phoneStr))
        {
            return false;
        }
        if (!QL.CharacterCheck.CheckValidWithLength(pwdStr, QL.CharMask.LetterNumber, 6, 20))
        {
            SingleBratador<GameMainController>.Instance.CreateHintMsg("请输入长度6-20位的密码");
            return false;
        }
        if (pwdStr != pwdAgain)
        {
            SingleBratador<GameMainController>.Instance.CreateHintMsg("两次输入的密码不一致");
            return false;
        }
        return true;
    }

    private void onBtnLoginRegister(GameObject listener, object eventData, params object[] args)
    {
        // Clearing the login fields before leaving means a later return shows only what
        // fillWithLocalAccount restores.
        clearRectLogin();
        // All three panels are set on every switch, so exactly one stays active whichever panel
        // was shown before.
        RectLogin.gameObject.SetActive(false);
        RectRegister.gameObject.SetActive(true);
        RectRetrieve.gameObject.SetActive(false);
        curPage = 2;
    }

    private void onBtnLoginRetrieve(GameObject listener, object eventData, params object[] args)
    {
        clearRectLogin();
        RectLogin.gameObject.SetActive(false);
        RectRegister.gameObject.SetActive(false);
        RectRetrieve.gameObject.SetActive(true);
        curPage = 3;
    }
    private void onBtnRegisterVerify(GameObject listener, object eventData, params object[] args)
    {
    }

    private void onBtnRegisterConfirm(GameObject listener, object eventData, params object[] args)
    {
        // The ID and password are read at click time; the verify code is read later, inside the
        // server callback.
        string phoneStr = InputRegisterId.text;
        string pwdStr = InputRegisterPassword.text;
        if (!CheckInput(phoneStr, pwdStr, InputRegisterPasswordConfirm.text))
        {
            return;
        }
        NetWorkcCon net = SingleBratador<NetWorkcCon>.Instance;
        // Registration is sent only after the server reports the number as unused; any non-zero
        // result stops with a hint.
        net.CheckAccountExist(phoneStr, delegate (long exist)
        {
            if (exist != 0)
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsg("该手机号已注册");
                return;
            }
            // 注册成功后用新账号登录
            net.SendAccountRegisterRequest(phoneStr, pwdStr, string.Empty, string.Empty, InputRegisterVerify.text, delegate (string token)
            {
                // Writing the login fields and then calling the login handler reuses its
                // validation, its PlayerPrefs save and its connection step for the new account.
                InputLoginId.text = phoneStr;
                InputLoginPassword.text = pwdStr;
                onBtnLoginLogin(listener, eventData, args);
            });
        });
    }

    private void onBtnRegisterCancel(GameObject listener, object eventData, params object[] args)
    {
        // Clears the register inputs, returns to login and reloads any saved account, because the
        // login fields were emptied when this panel was opened.
        clearRectRegister();
        RectLogin.gameObject.SetActive(true);
        RectRegister.gameObject.SetActive(false);
        RectRetrieve.gameObject.SetActive(false);
        curPage = 1;
        fillWithLocalAccount();
    }
    private void onBtnRetrieveVerify(GameObject listener, object eventData, params object[] args)
    {
    }

    private void onBtnRetrieveConfirm(GameObject listener, object eventData, params object[] args)
    {
        string phoneStr = InputRetrieveId.text;
        string pwdStr = InputRetrievePassword.text;
        if (!CheckInput(phoneStr, pwdStr, InputRetrievePasswordConfirm.text))
        {
            return;
        }
        NetWorkcCon net = SingleBratador<NetWorkcCon>.Instance;
        // Reversed test from registration: a password reset needs the number to exist, so a zero
        // result stops with a hint.
        net.CheckAccountExist(phoneStr, delegate (long exist)
        {
            if (exist == 0)
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsg("该手机号未注册");
                return;
            }
            // The new password is sent with the verify code read at callback time; the callback
            // ignores any result value.
            net.SendAccountFindPassword(phoneStr, pwdStr, string.Empty, string.Empty, InputRetrieveVerify.text, delegate
            {
                // Saving before calling the cancel handler is what lets fillWithLocalAccount show
                // the new password on the login panel.
                PlayerPrefs.SetString("PhoneAccount", phoneStr);
                PlayerPrefs.SetString("PhonePassword", pwdStr);
                SingleBratador<GameMainController>.Instance.CreateHintMsg("密码已修改，请登录");
                onBtnRetrieveCancel(listener, eventData, args);
            });
        });
    }

    private void onBtnRetrieveCancel(GameObject listener, object eventData, params object[] args)
    {
        // Shared by the cancel button and the successful reset, so both paths leave the retrieve
        // fields empty.
        clearRectRetrieve();
        RectLogin.gameObject.SetActive(true);
        RectRegister.gameObject.SetActive(false);
        RectRetrieve.gameObject.SetActive(false);
        curPage = 1;
        // Runs after the panel switch so the login fields show the latest saved credentials.
        fillWithLocalAccount();
    }

    private void clearRectLogin()
    {
        // Only the login panel's two fields are cleared; the other panels are cleared when they
        // are left.
        InputLoginId.text = string.Empty;
        InputLoginPassword.text = string.Empty;
    }

    private void clearRectRegister()
    {
        // The verify code field is cleared too, so a reopened register panel starts blank.
        InputRegisterId.text = string.Empty;
        InputRegisterVerify.text = string.Empty;
        InputRegisterPassword.text = string.Empty;
        InputRegisterPasswordConfirm.text = string.Empty;
    }

    private void clearRectRetrieve()
    {
        InputRetrieveId.text = string.Empty;
        InputRetrieveVerify.text = string.Empty;
        InputRetrievePassword.text = string.Empty;
        InputRetrievePasswordConfirm.text = string.Empty;
    }

    private void fillWithLocalAccount()
    {
        // Nothing is filled when no account was saved, which leaves whatever the fields already
        // hold; the password is copied whenever an account exists, even if it is empty.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("PhoneAccount")))
        {
            InputLoginId.text = PlayerPrefs.GetString("PhoneAccount");
            InputLoginPassword.text = PlayerPrefs.GetString("PhonePassword");
        }
    }
}
