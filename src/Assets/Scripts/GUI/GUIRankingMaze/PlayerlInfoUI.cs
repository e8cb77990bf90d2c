/*
 * Shows the player profile panel: user ID, level and experience bar, head icon, nickname, and bind
 * buttons for phone, wechat and device. OnStart wires the button handlers and six MsgCenter
 * listeners, then fills the view from GameMainController's Player; OnRelease removes the same six
 * listeners. Picking a head swaps RectPlayerInfo for RectSettingHead and keeps the pending choice
 * in changeHeadId until the CLIENT_PLAYER_HEADID event closes the picker. The wechat and device
 * bind buttons need a bound phone and a code from CallCodeUI, then send an unbind or a bind
 * request. A wechat bind also waits for an authorize reply, so the code is kept in
 * wechatPhoneVerifyCode between the request and that reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 个人资料
/// </summary>
public class PlayerlInfoUI : BaseNormalUI
{
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.PlayerlInfoUI;
    }

    private GameDefineModule module;
    /// <summary>
    /// Looked up from MsgModlManager once and then reused by the bind handlers and
    /// setBindButtonState.
    /// </summary>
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

    private RectTransform rectPlayerInfo;
    /// <summary>
    /// Like the other cached properties, ReferenceEquals is used so the child search runs only
    /// while the field is still unassigned.
    /// </summary>
    private RectTransform RectPlayerInfo
    {
        get
        {
            if (ReferenceEquals(rectPlayerInfo, null))
            {
                rectPlayerInfo = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rectPlayerInfo");
            }
            return rectPlayerInfo;
        }
    }

    private RectTransform rectSettingHead;
    private RectTransform RectSettingHead
    {
        get
        {
            if (ReferenceEquals(rectSettingHead, null))
            {
                rectSettingHead = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rectSettingHead");
            }
            return rectSettingHead;
        }
    }

    private Text txtName;
    private Text TxtName
    {
        get
        {
            if (ReferenceEquals(txtName, null))
            {
                txtName = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtName");
            }
            return txtName;
        }
    }

    private Text txtVIPLevel;
    private Text TxtVIPLevel
    {
        get
        {
            if (ReferenceEquals(txtVIPLevel, null))
            {
                txtVIPLevel = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtVIPLevel");
            }
            return txtVIPLevel;
        }
    }

    private Text txtUserID;
    private Text TxtUserID
    {
        get
        {
            if (ReferenceEquals(txtUserID, null))
            {
                txtUserID = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtUserID");
            }
            return txtUserID;
        }
    }

    private Text txtLevel;
    private Text TxtLevel
    {
        get
        {
            if (ReferenceEquals(txtLevel, null))
            {
                txtLevel = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtLevel");
            }
            return txtLevel;
        }
    }

    private Text txtExpCount;
    private Text TxtExpCount
    {
        get
        {
            if (ReferenceEquals(txtExpCount, null))
            {
                txtExpCount = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtExpCount");
            }
            return txtExpCount;
        }
    }

    private Image imgCurHead;
    private Image ImgCurHead
    {
        get
        {
            if (ReferenceEquals(imgCurHead, null))
            {
                imgCurHead = GameObjTool.GetTheChildComponent<Image>(gameObject, "imgCurHead");
            }
            return imgCurHead;
        }
    }

    private Image imgSliderFill;
    private Image ImgSliderFill
    {
        get
        {
            if (ReferenceEquals(imgSliderFill, null))
            {
                imgSliderFill = GameObjTool.GetTheChildComponent<Image>(gameObject, "fill");
            }
            return imgSliderFill;
        }
    }

    private Button btnCopy;
    private Button BtnCopy
    {
        get
        {
            if (ReferenceEquals(btnCopy, null))
            {
                btnCopy = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnCopy");
            }
            return btnCopy;
        }
    }

    private Button btnSureSettingHead;
    private Button BtnSureSettingHead
    {
        get
        {
            if (ReferenceEquals(btnSureSettingHead, null))
            {
                // Searched under RectSettingHead rather than the whole panel, so reading this also
                // resolves the head picker rect.
                btnSureSettingHead = GameObjTool.GetTheChildComponent<Button>(RectSettingHead.gameObject, "btnSureSettingHead");
            }
            return btnSureSettingHead;
        }
    }

    private Button btnChangeHead;
    private Button BtnChangeHead
    {
        get
        {
            if (ReferenceEquals(btnChangeHead, null))
            {
                btnChangeHead = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnChangeHead");
            }
            return btnChangeHead;
        }
    }

    private Button btnReturnBack;
    private Button BtnReturnBack
    {
        get
        {
            if (ReferenceEquals(btnReturnBack, null))
            {
                btnReturnBack = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnReturnBack");
            }
            return btnReturnBack;
        }
    }

    private InputField inputSettingName;
    private InputField InputSettingName
    {
        get
        {
            if (ReferenceEquals(inputSettingName, null))
            {
                inputSettingName = GameObjTool.GetTheChildComponent<InputField>(gameObject, "inputSettingName");
            }
            return inputSettingName;
        }
    }

    private Toggle[] togHead;
    private Toggle[] TogHead
    {
        get
        {
            if (ReferenceEquals(togHead, null))
            {
                // Six head slots, found at "item0/togHead" to "item5/togHead" under
                // RectSettingHead; a toggle's array index is the head id that onToggleHead and
                // onBtnChangeHead use.
                int loopCount = 6;
                togHead = new Toggle[loopCount];
                for (int i = 0; i < loopCount; i++)
                {
                    togHead[i] = RectSettingHead.Find(string.Format("item{0}/togHead", i)).GetComponent<Toggle>();
                }
            }
            return togHead;
        }
    }

    private Button btnBindPhone;
    private Button BtnBindPhone
    {
        get
        {
            if (ReferenceEquals(btnBindPhone, null))
            {
                btnBindPhone = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnTel");
            }
            return btnBindPhone;
        }
    }

    private Button btnBindWechat;
    private Button BtnBindWechat
    {
        get
        {
            if (ReferenceEquals(btnBindWechat, null))
            {
                btnBindWechat = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnWeiXin");
            }
            return btnBindWechat;
        }
    }

    private Button btnBindFacility;
    private Button BtnBindFacility
    {
        get
        {
            if (ReferenceEquals(btnBindFacility, null))
            {
                btnBindFacility = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnFacility");
            }
            return btnBindFacility;
        }
    }

    /// <summary>
    /// 选中的头像ID
    /// </summary>
    private int changeHeadId;
    /// <summary>
    /// 设定头像面板是否是第一次被点击打开
    /// </summary>
    private bool isFirstOpenSettingHead;
    /// <summary>
    /// 微信手机号验证码
    /// </summary>
    private string wechatPhoneVerifyCode;

    protected override void OnAwake()
    {
        // -1 matches no toggle index, so the first onToggleHead call is never dropped by its
        // equality check.
        changeHeadId = -1;
        isFirstOpenSettingHead = true;
    }

    protected override void OnStart()
    {
        // Handlers and listeners are registered before initView so updates that arrive once the
        // view is filled are handled.
        EventListener.Get(BtnChangeHead).SetEventHandle(TouchTypeController.OnClick, onBtnChangeHead);
        EventListener.Get(BtnSureSettingHead).SetEventHandle(TouchTypeController.OnClick, onBtnSureSettingHead);
        EventListener.Get(BtnCopy).SetEventHandle(TouchTypeController.OnClick, onBtnCopy);
        EventListener.Get(BtnBindPhone).SetEventHandle(TouchTypeController.OnClick, onBtnBindPhone);
        EventListener.Get(BtnBindWechat).SetEventHandle(TouchTypeController.OnClick, onBtnBindWechat);
        EventListener.Get(BtnBindFacility).SetEventHandle(TouchTypeController.OnClick, onBtnBindFacility);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_HEADID", onPlayerHeadId);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_NICKNAME", onPlayerNickName);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ACCOUNT_PHONE_BIND_ACK", onPhoneBindAck);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ACCOUNT_UNIFORM_BIND_ACK", onUniformBindAck);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ACCOUNT_UNIFORM_UNBIND_ACK", onUniformUnbindAck);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_AUTHORIZE_ACK", onWechatAuthorize);
        initView();
    }

    protected override void OnRelease()
    {
        // Removes every MsgCenter listener that OnStart added, so the shared message hub stops
        // calling into this released panel.
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_HEADID", onPlayerHeadId);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_NICKNAME", onPlayerNickName);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ACCOUNT_PHONE_BIND_ACK", onPhoneBindAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ACCOUNT_UNIFORM_BIND_ACK", onUniformBindAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ACCOUNT_UNIFORM_UNBIND_ACK", onUniformUnbindAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_AUTHORIZE_ACK", onWechatAuthorize);
    }

    /// <summary>
    /// 修改玩家nickName
    /// </summary>
    /// <param name="inputStr"></param>
    private void onInputEndEdit(string inputStr)
    {
        // An empty mst means the name passed both checks.
        string mst = string.Empty;
        if (string.IsNullOrEmpty(inputStr))
        {
            mst = "请输入昵称";
        }
        else if (GameObjTool.GetStringlength(inputStr) > 12)
        {
            mst = "昵称过长(在6个汉字内)";
        }
        if (string.IsNullOrEmpty(mst))
        {
            string msg = string.Format("确认设置昵称为“{0}”", inputStr);
            // inputStr is passed back into the callback as name, so the request carries the text
            // that was confirmed; the label only changes when CLIENT_PLAYER_NICKNAME arrives.
            SingInstance<PanelManager>.Instance.OpenMsgBoxUI(msg, 10, EnumMsgBoxType.OK_CANCEL, (name) =>
            {
                SingleLeon<NetWorkcCon>.Instance.SendModifyNicknameReq(name.ToString());
            }, inputStr);
        }
        else
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg(mst);
        }
    }

    /// <summary>
    /// 复制ID到剪贴板
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onBtnCopy(GameObject listener, object eventData, object[] args)
    {
        GameObjTool.CopyToClipboard(SingleLeon<GameMainController>.Instance.Player.UserID.ToString());
        SingleLeon<GameMainController>.Instance.CreateHintMsg("ID复制成功");
    }

    /// <summary>
    /// 绑定手机号
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onBtnBindPhone(GameObject listener, object eventData, object[] args)
    {
        if (string.IsNullOrEmpty(SingleLeon<GameMainController>.Instance.Player.Phone))
        {
            // Opens BindCallUI with 0 when no phone is stored and 1 when one exists, matching the
            // bind or modify label chosen in setBindButtonState.
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.BindCallUI, 0);
        }
        else
        {
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.BindCallUI, 1);
        }
    }

    /// <summary>
    /// 绑定微信
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onBtnBindWechat(GameObject listener, object eventData, object[] args)
    {
        if (string.IsNullOrEmpty(SingleLeon<GameMainController>.Instance.Player.Phone))
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("请先绑定手机号");
        }
        else
        {
            // CallCodeUI gets this delegate under the "Callback" key and hands the entered code to
            // onWechatPhoneVerify; an empty code means the dialog was closed.
            Action<string> phoneSuccessCall = (code) =>
            {
                onWechatPhoneVerify(code);
            };
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.CallCodeUI, new Dictionary<string, object>()
            {
                { "Callback", phoneSuccessCall }
            });
        }
    }
    /// <summary>
    /// 微信绑定手机号验证
    /// </summary>
    /// <param name="code"></param>
    private void onWechatPhoneVerify(string code)
    {
        // Bind state 4 is the type this file pairs with wechat: when set, the code unbinds at
        // once; otherwise a bind has to wait for authorization.
        bool isBindWechat = Module.CheckAccountBindState(4);
        string phone = SingleLeon<GameMainController>.Instance.Player.Phone;
        if (string.IsNullOrEmpty(code))    // CallCodeUI 关闭，不验证
        {
            return;
        }
        if (isBindWechat)
        {
            Module.SendAccountUniformUnbindReq(phone, string.Empty, string.Empty, code, 4);
        }
        else
        {
            // 向平台请求微信授权，授权结果由 onWechatAuthorize 收到
            wechatPhoneVerifyCode = code;
            SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_AUTHORIZE_REQ", this, null, new Dictionary<string, object>()
            {
                { "platform", 4 }
            });
        }
    }

    /// <summary>
    /// 绑定设备号
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onBtnBindFacility(GameObject listener, object eventData, object[] args)
    {
        if (string.IsNullOrEmpty(SingleLeon<GameMainController>.Instance.Player.Phone))
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("请先绑定手机号");
        }
        else
        {
            // Same code prompt as the wechat path, but its result goes to the device handler.
            Action<string> phoneSuccessCall = (code) =>
            {
                onFacilityPhoneVerify(code);
            };
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.CallCodeUI, new Dictionary<string, object>()
            {
                { "Callback", phoneSuccessCall }
            });
        }
    }

    /// <summary>
    /// 设备绑定手机号验证
    /// </summary>
    /// <param name="code"></param>
    private void onFacilityPhoneVerify(string code)
    {
        // Bind state 1 is the type this file pairs with the device buttons.
        bool isBindFacility = Module.CheckAccountBindState(1);
        string phone = SingleLeon<GameMainController>.Instance.Player.Phone;
        if (string.IsNullOrEmpty(code))    // CallCodeUI 关闭，不验证
        {
            return;
        }
        if (isBindFacility)
        {
            Module.SendAccountUniformUnbindReq(phone, string.Empty, string.Empty, code, 1);
        }
        else
        {
            // Unlike the wechat path there is no authorize round trip: the device's unique
            // identifier is passed through CA3Encode with the same 19357 argument used for the
            // wechat openid, then sent straight away.
            string deviceID = GameObjTool.CA3Encode(SystemInfo.deviceUniqueIdentifier, 19357);
            Module.SendAccountUniformBindReq(phone, string.Empty, string.Empty, code, 1, deviceID);
        }
    }

    /// <summary>
    /// 确认设置玩家头像
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onBtnSureSettingHead(GameObject listener, object eventData, object[] args)
    {
        // Confirming the head already in use only closes the picker; a different choice sends a
        // request and the picker stays open until onPlayerHeadId closes it.
        if (changeHeadId == SingleLeon<GameMainController>.Instance.Player.Head)
        {
            openRectHead(false);
        }
        else
        {
            SingleLeon<NetWorkcCon>.Instance.SendModifyHeadReq(changeHeadId);
        }
    }

    /// <summary>
    /// 修改头像按钮
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onBtnChangeHead(GameObject listener, object eventData, object[] args)
    {
        // Sprite loading and toggle handler setup run only on the first open of this panel
        // instance.
        if (isFirstOpenSettingHead)
        {
            initRectHead();
            isFirstOpenSettingHead = false;
        }
        // Reset so the next call is not skipped: if the player picked 4, went back, and the head
        // is still 2, onToggleHead(2) now sets 2 and turns its toggle on.
        changeHeadId = -1;
        openRectHead(true);
        // Player.Head is used directly as an index into the six toggles, so it must be between 0
        // and 5.
        onToggleHead(TogHead[SingleLeon<GameMainController>.Instance.Player.Head].gameObject, null, new object[] { SingleLeon<GameMainController>.Instance.Player.Head });
    }

    /// <summary>
    /// 改变当前头像
    /// </summary>
    /// <param name="headID"></param>
    private void changeImgHead(int headID)
    {
        // The d2 format pads the id to two digits, so id 3 loads "UI/HeadIcon/headIcon_03"; only
        // that prefab's Image sprite is used.
        ImgCurHead.sprite = SingInstance<ResourceManager>.Instance.LoadPrefab("UI/HeadIcon/" + string.Format("headIcon_{0:d2}", headID)).GetComponent<Image>().sprite;
    }

    /// <summary>
    /// 设置昵称
    /// </summary>
    /// <param name="nickName"></param>
    private void setNickName(string nickName)
    {
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        // The input field is shown when the nickname is empty or IsChangeName is 0, and the text
        // label is shown otherwise.
        InputSettingName.gameObject.SetActive(string.IsNullOrEmpty(nickName) || 0 == player.IsChangeName);//是第一次进入游戏
        TxtName.gameObject.SetActive(!InputSettingName.gameObject.activeSelf);//不是第一次进入游戏
        if (InputSettingName.gameObject.activeSelf)
        {
            // A further end-edit listener is added on each call that leaves the input visible.
            InputSettingName.onEndEdit.AddListener((inputStr) =>
            {
                onInputEndEdit(inputStr);
            });
        }
        else
        {
            TxtName.text = nickName;
        }
    }

    /// <summary>
    /// 玩家改变昵称事件
    /// </summary>
    /// <param name="msg"></param>
    private void onPlayerNickName(Msg msg)
    {
        // The event's NewValue holds the new nickname and goes through the same visibility rules
        // as the first fill.
        setNickName(msg["NewValue"].ToString());
    }

    /// <summary>
    /// 初始化头像设置面板
    /// </summary>
    private void initRectHead()
    {
        for (int i = 0, length = TogHead.Length; i < length; i++)
        {
            // Each toggle's index i is bound as args[0], the head id onToggleHead selects.
            EventListener.Get(TogHead[i].gameObject).SetEventHandle(TouchTypeController.OnClick, onToggleHead, null, i);
            int id = i;
            // Each slot's image gets the icon for its own index, the same path changeImgHead
            // builds.
            RectSettingHead.Find(string.Format("item{0}/imgHead", id)).GetComponent<Image>().sprite = SingInstance<ResourceManager>.Instance.LoadPrefab("UI/HeadIcon/" + string.Format("headIcon_{0:d2}", id)).GetComponent<Image>().sprite;
        }
        // The picker's back button is wired here, so it gets its handler on the first open of the
        // picker.
        EventListener.Get(BtnReturnBack).SetEventHandle(TouchTypeController.OnClick, onBtnReturnBack);
    }

    /// <summary>
    /// 设置头像面板
    /// </summary>
    /// <param name="isOpen"></param>
    private void openRectHead(bool isOpen)
    {
        // The picker and the profile rect are shown one at a time.
        RectSettingHead.gameObject.SetActive(isOpen);
        RectPlayerInfo.gameObject.SetActive(!isOpen);
    }

    /// <summary>
    /// 设置绑定按钮状态
    /// </summary>
    private void setBindButtonState()
    {
        // True when Phone is empty; the phone label then offers binding, otherwise changing the
        // number.
        bool isBindPhone = string.IsNullOrEmpty(SingleLeon<GameMainController>.Instance.Player.Phone);//是否未绑定手机
        BtnBindPhone.transform.GetChild(0).GetComponent<Text>().text = isBindPhone ? "绑定手机号" : "修改手机号";
        // Types 4 and 1 are the same ones the wechat and device handlers check, so the labels
        // match the request each button will send.
        bool isBindWechat = Module.CheckAccountBindState(4);//是否绑定微信
        BtnBindWechat.transform.GetChild(0).GetComponent<Text>().text = isBindWechat ? "解绑微信" : "绑定微信";
        bool isBindFacility = Module.CheckAccountBindState(1);//是否绑定设备
        BtnBindFacility.transform.GetChild(0).GetComponent<Text>().text = isBindFacility ? "解绑设备号" : "绑定设备号";
    }

    /// <summary>
    /// 修改玩家头像事件
    /// </summary>
    /// <param name="msg"></param>
    private void onPlayerHeadId(Msg msg)
    {
        openRectHead(false);
        // The head image is updated from the server's NewValue, not from changeHeadId.
        changeImgHead(int.Parse(msg["NewValue"].ToString()));
    }

    /// <summary>
    /// 绑定电话成功事件
    /// </summary>
    /// <param name="msg"></param>
    private void onPhoneBindAck(Msg msg)
    {
        // Like the two uniform acks below, the payload is ignored and all three labels are rebuilt
        // from current state.
        setBindButtonState();
    }

    /// <summary>
    /// 统一接入绑定成功事件
    /// </summary>
    /// <param name="msg"></param>
    private void onUniformBindAck(Msg msg)
    {
        setBindButtonState();
    }

    /// <summary>
    /// 统一接入解绑成功事件
    /// </summary>
    /// <param name="msg"></param>
    private void onUniformUnbindAck(Msg msg)
    {
        setBindButtonState();
    }

    /// <summary>
    /// 微信授权完成返回
    /// </summary>
    /// <param name="msg"></param>
    private void onWechatAuthorize(Msg msg)
    {
        // Only platform 4 is handled; its code is exchanged for an openid, which is encoded like
        // the device id and sent with the code stored in onWechatPhoneVerify.
        int platform = int.Parse(msg["platform"].ToString());
        string code = msg["code"].ToString();
        if (platform == 4)
        {
            SingleLeon<NetWorkcCon>.Instance.GetWechatOpenId(code, (openid) =>
            {
                string wechatID = GameObjTool.CA3Encode(openid, 19357);
                string phone = SingleLeon<GameMainController>.Instance.Player.Phone;
                Module.SendAccountUniformBindReq(phone, string.Empty, string.Empty, wechatPhoneVerifyCode, 4, wechatID);
            });
        }
    }

    /// <summary>
    /// 头像选项点击
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onToggleHead(GameObject listener, object eventData, object[] args)
    {
        // Called both from toggle clicks and from onBtnChangeHead, so args[0] must hold a boxed
        // int; picking the current choice again does nothing.
        int id = (int)args[0];
        if (changeHeadId == id)
        {
            return;
        }
        changeHeadId = id;
        TogHead[changeHeadId].isOn = true;
    }

    /// <summary>
    /// 头像设置面板的返回按钮
    /// </summary>
    /// <param name="listener"></param>
    /// <param name="eventData"></param>
    /// <param name="args"></param>
    private void onBtnReturnBack(GameObject listener, object eventData, object[] args)
    {
        // Only hides the picker; changeHeadId keeps the unconfirmed choice until the next open
        // resets it.
        openRectHead(false);
    }

    /// <summary>
    /// 初始化界面显示
    /// </summary>
    private void initView()
    {
        var player = SingleLeon<GameMainController>.Instance.Player;
        int curLevel = player.Level;
        // The VIP text comes from the "GUN_LV" PlayerPrefs entry, defaulting to "2", not from the
        // player object.
        string text = PlayerPrefs.GetString("GUN_LV", "2");
        TxtVIPLevel.text = string.Format("{0}", text);
       
        TxtUserID.text = player.UserID.ToString();
        TxtLevel.text = player.Level.ToString();
        var listPlayerLevelConfig = TPlayerconfigHelper.DataMap.Values.ToList();

        // Starts from the last entry of DataMap's values; below that entry's Id it uses the entry
        // for the next level, for example config 6 at level 5, so at or above it the last entry's
        // NeedExp is shown.
        TPlayerLevelConfig playerLevelConfig = listPlayerLevelConfig.Last();
        if (curLevel < playerLevelConfig.Id)
        {
            playerLevelConfig = listPlayerLevelConfig.Find(a => a.Id == curLevel + 1);
        }
        // Exp is capped at NeedExp, so with 150 exp and a NeedExp of 100 the text reads "100/100"
        // and the fill is 1.
        float cost = Mathf.Min(player.LevelExp, playerLevelConfig.NeedExp);
        TxtExpCount.text = string.Format("{0}/{1}", cost, playerLevelConfig.NeedExp);
        ImgSliderFill.fillAmount = cost * 1.0f / playerLevelConfig.NeedExp;

        // Head, nickname and bind labels are filled last from the same Player.
        changeImgHead(player.Head);
        setNickName(player.NickName);
        setBindButtonState();
    }
}
