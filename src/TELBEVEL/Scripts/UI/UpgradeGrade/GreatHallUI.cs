/*
 * Runs the main hall screen: it finds and caches its panels and labels, wires every button tagged
 * "mainBtn" to one click dispatcher, and turns red-dot markers tagged "mainRedDot" on or off as
 * server messages arrive. OnStart registers the message listeners, sends the initial data requests
 * through GameDefineModule, applies the guild-entry rule and plays the entrance animation.
 * OnDestroy removes exactly the listeners OnStart added, so the two lists must be kept in step.
 * Clicks are routed by the clicked GameObject's name, which is also the key under which OnStart
 * stored it in btnDic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 进入游戏界面
/// 这是大厅界面
/// </summary>
public class GreatHallUI : BaseNormalUI
{

    // 游戏内容中心部分
    private Transform gameItem;
    /// <summary>
    /// Found once and cached. object.ReferenceEquals skips Unity's overloaded null check, so a
    /// Transform destroyed after caching is still returned rather than looked up again. The Text
    /// and Button properties below use == null, which also treats a destroyed component as null and
    /// finds it again.
    /// </summary>
    public Transform GameItem
    {
        get
        {
            if (object.ReferenceEquals(gameItem, null))
            {
                gameItem = Find("gameItem");
            }
            return gameItem;
        }
    }
    // 左侧按钮部分
    private Transform leftBtn;
    /// <summary>
    /// Same lazy lookup as GameItem, on the child "LeftUI". It is one of the three panels that
    /// setMainUIAnimation slides in.
    /// </summary>
    public Transform LeftBtn
    {
        get
        {
            if (object.ReferenceEquals(leftBtn, null))
            {
                leftBtn = Find("LeftUI");
            }
            return leftBtn;
        }
    }
    // 顶部按钮部分
    private Transform upBtn;
    /// <summary>
    /// Lazily found "TapUI" panel. resetMainUI pins it near the top edge before the sequence is
    /// built.
    /// </summary>
    public Transform UpBtn
    {
        get
        {
            if (object.ReferenceEquals(upBtn, null))
            {
                upBtn = Find("TapUI");
            }
            return upBtn;
        }
    }
    // 底部按钮部分
    private Transform downBtn;
    /// <summary>
    /// Lazily found "DownUI" panel. resetMainUI pins it near the bottom edge before the sequence is
    /// built.
    /// </summary>
    public Transform DownBtn
    {
        get
        {
            if (object.ReferenceEquals(downBtn, null))
            {
                downBtn = Find("DownUI");
            }
            return downBtn;
        }
    }

    private Text txtTicketNum;
    /// <summary>
    /// Found by child name through GameObjTool instead of by a slash path like the gold and diamond
    /// labels.
    /// </summary>
    public Text TxtTicketNum
    {
        get
        {
            if (null == this.txtTicketNum)
            {
                txtTicketNum = GameObjTool.GetTheChildComponent<Text>(this.gameObject, "TicketShowText");
            }
            return this.txtTicketNum;
        }
    }

    private Text txtGoldNum;
    public Text TxtGoldNum
    {
        get
        {
            if (null == this.txtGoldNum)
            {
                // The path is relative to this UI, so the label must sit at exactly
                // playerInfo/goldNum.
                txtGoldNum = Find("playerInfo/goldNum").GetComponent<Text>();
            }
            return this.txtGoldNum;
        }
    }

    private Text txtDiamondNum;
    public Text TxtDiamondNum
    {
        get
        {
            if (null == this.txtDiamondNum)
            {
                txtDiamondNum = Find("playerInfo/diamondNum").GetComponent<Text>();
            }
            return this.txtDiamondNum;
        }
    }

    private Button btnQuickPlay;
    public Button BtnQuickPlay
    {
        get
        {
            if (null == this.btnQuickPlay)
            {
                // Looked up at the root of this UI, while the Classics button is looked up under
                // gameItem.
                btnQuickPlay = Find("btnQuickPlay").GetComponent<Button>();
            }
            return this.btnQuickPlay;
        }
    }
    private Button btnClassics;
    public Button BtnClassics
    {
        get
        {
            if (null == btnClassics)
            {
                btnClassics = Find("gameItem/btnClassics").GetComponent<Button>();
            }
            return this.btnClassics;
        }
    }

    // 年终奖文本
    private Text txtWelfarePig;
    public Text TxtWelfarePig
    {
        get
        {
            if (null == this.txtWelfarePig)
            {
                // Found by child name through GameObjTool, like the ticket label.
                txtWelfarePig = GameObjTool.GetTheChildComponent<Text>(this.gameObject, "TextWelfarePig");
            }
            return this.txtWelfarePig;
        }
    }




    // 所有按鈕
    Dictionary<string, Transform> btnDic = new Dictionary<string, Transform>();
    // 所有紅點
    Dictionary<string, Transform> redDotDic = new Dictionary<string, Transform>();
    // 主界面動畫
    Sequence quenece;

    // 動畫播放時間
    private float aniTime = 0.5f;


    // GreatHallUI界面的图鉴Key
    public override UIKeyManager GetUIType()
    {
        // Key by which PanelManager identifies this panel.
        return UIKeyManager.GreatHallUI;
    }

    protected override int UIOrder
    {
        get
        {
            // Order 0 for the hall, the screen other panels are opened over.
            return 0;
        }
    }

    protected override EnumAnimationType AnimType
    {
        // No open or close animation from the base class; the hall runs its own DOTween entrance
        // instead.
        get { return EnumAnimationType.None; }
    }

    public override bool EscapeClose
    {
        // Returns false so the escape-close behaviour of the base class does not apply to the
        // hall.
        get { return false; }
    }

    private GameDefineModule module;
    private GameDefineModule Module
    {
        get
        {
            if (module == null)
            {
                // Fetched once from MsgModlManager and reused by all the request and red-dot
                // methods below.
                module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            }
            return module;
        }
    }

    private LoginAcountModule _LoginAcountModule;
    private LoginAcountModule LoginAcountModule
    {
        get
        {
            if (_LoginAcountModule == null)
            {
                // Cached the same way; used only to gate the Classics and forge entries behind an
                // access-service request.
                _LoginAcountModule = SingInstance<MsgModlManager>.Instance.Get<LoginAcountModule>();
            }
            return _LoginAcountModule;
        }
    }

    protected override void OnStart()
    {
        // Searches the whole scene, not just this UI, and Unity returns only active objects with
        // the tag. ToDictionary throws if two tagged buttons share a name, because the name is the
        // key onMainBtnClick switches on.
        this.btnDic = GameObject.FindGameObjectsWithTag("mainBtn").ToDictionary(key => key.name, value => value.transform);
        foreach (Transform value in this.btnDic.Values)
        {
            // Every collected button gets the same handler. LockSelfClick is passed as a parameter
            // to the listener.
            EventListener.Get(value).SetEventHandle(TouchTypeController.OnClick, onMainBtnClick, GameObjTool.CreateHashtable(EnumHashtableParamsType.LockSelfClick, string.Empty));
        }

        // The key is the object's name minus its first 7 characters; a name like "xxxxxxxForge" is
        // stored as "Forge", the key onCheckForgeRedDot looks up. A name shorter than 7 characters
        // makes Substring throw, and duplicate stripped names make ToDictionary throw.
        this.redDotDic = GameObject.FindGameObjectsWithTag("mainRedDot").ToDictionary(key => key.name.Substring(7), value => value.transform);
        // Every red dot starts hidden; only the message handlers below turn one on.
        this.redDotDic.ToList().ForEach(p => p.Value.gameObject.SetActive(false));

        // Attaches PlayerDataItem to the "Details" child so that item can drive the player data
        // display.
        GameObjTool.AddTheChildComponent<PlayerDataItem>(this.gameObject, "Details");

        // Starts the delayed entrance animation; see playAnimation.
        StartCoroutine(playAnimation());
        // Welfare-related query acknowledgements and refreshes all share one handler that
        // re-checks the welfare state.
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_TASK_ACHIEVE_QUERY_ACK", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_TASK_QUERY_ACK", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_SIGN_QUERY_ACK", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_SHAKENUMBER_QUERY_ACK", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_TASK_REFRESH", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_TASK_ACHIEVE_REFRESH", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_SIGNED_SHOW", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_RELIEF_REFRESH", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_SHAKENUMBER_REFRESH", onCheckWelfareRedDot);

        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_VIPLOTTERY_CHANGED", onCheckVipLotteryRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_VIPLOTTERY_ACK", onCheckVipLotteryRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_REDDOT_FORGE_REFRESH", onCheckForgeRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_REDDOT_MAIL_REFRESH", onCheckMailRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_VIPLEVEL", onCheckVipRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_FIRSTCHARGE_REFRESH", onCheckFirstChargeRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_DAILYCHARGE_REFRESH", onCheckFirstChargeRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_MONTHCARD_REFRESH", onCheckMonthCardRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_REDDOT_ANNOUNCEMENT_REFRESH", onCheckAnnouncementRedDot);

        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_WELFAREPIG_QUERY_ACK", onCheckWelfarePigRedDot);

        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_INVEST_GUN_QUERY_ACK", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_INVEST_COST_QUERY_ACK", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_INVEST_GUN_BUY_NTF", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_INVEST_GUN_FETCH_ACK", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_INVEST_COST_BUY_NTF", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_INVEST_COST_FETCH_ACK", onCheckInvestRedDot);

        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_GUIDE_QUERY_ACK", onCheckGuide);

        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_GUILDID", onCheckGuildRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_GUILD_EXIT_ACK", onCheckGuildRedDot);

        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_RANK_REWARD_FETCH_ACK", onCheckRankRedDot);

        // Sent only after every listener is registered, so no reply to these requests arrives
        // before its handler is in place.
        reqGameData();

        // 设置背景音乐
        if (!SingleLeon<SoundClipManager>.Instance.IsPlayMusic("dmain"))
            SingleLeon<SoundClipManager>.Instance.PlayMusic("AudioPrefab/dmain");

        // Row 1 of the game table holds GuildVIPLimit, and row 1 of the server config holds
        // GuildSwitch.
        var cfg = TGameHelper.GetRow(1);
        var config = TServConfigHelper.GetRow(1);

        // 控制 联盟点击入口
        if (this.btnDic.Keys.Contains("Union"))
        {
            // Guild entry is shown when GuildSwitch is 0, or when it is 1 and the VIP level
            // reaches GuildVIPLimit; any other switch value hides it. Example: switch 1, limit 3,
            // VIP 2 gives hidden; VIP 3 gives shown. onCheckVipRedDot applies the same rule again
            // when the VIP level changes.
            if (config.GuildSwitch == 0 || (config.GuildSwitch == 1 && SingleLeon<GameMainController>.Instance.Player.VIPLevel >= cfg.GuildVIPLimit))
            {
                this.btnDic["Union"].gameObject.SetActive(true);
            }
            else
            {
                this.btnDic["Union"].gameObject.SetActive(false);
            }
        }

            // If the player is still bound to a running game server, the wait-for-game-end panel
            // opens and the first-entry requests are skipped.
            if (!object.ReferenceEquals(SingleLeon<GameMainController>.Instance.Player.RunningGameServer, null))
            {
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.WaitForGameEndUI);
            }
            else
            {
                // GameDefine.FirstEnterHall is static, so the announcement and account-bind
                // requests go out only on an entry where the flag is still 0; setting it to 1
                // first stops later hall entries from repeating them.
                if(GameDefine.FirstEnterHall == 0)
                {
                    GameDefine.FirstEnterHall = 1;
                    Module.SendAnnouncement();
                    Module.SendAccountBindStateReq();
                }
            }
            
    }

    /// <summary>
    /// Must remove every listener OnStart added, with the same delegate, so that no handler of this
    /// destroyed instance stays attached to MsgCenter.
    /// </summary>
    void OnDestroy()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_TASK_ACHIEVE_QUERY_ACK", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_TASK_QUERY_ACK", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_SIGN_QUERY_ACK", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_SHAKENUMBER_QUERY_ACK", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_TASK_REFRESH", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_TASK_ACHIEVE_REFRESH", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_SIGNED_SHOW", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_RELIEF_REFRESH", onCheckWelfareRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_SHAKENUMBER_REFRESH", onCheckWelfareRedDot);

        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_VIPLOTTERY_CHANGED", onCheckVipLotteryRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_VIPLOTTERY_ACK", onCheckVipLotteryRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_REDDOT_FORGE_REFRESH", onCheckForgeRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_REDDOT_MAIL_REFRESH", onCheckMailRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_VIPLEVEL", onCheckVipRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_FIRSTCHARGE_REFRESH", onCheckFirstChargeRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_DAILYCHARGE_REFRESH", onCheckFirstChargeRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_MONTHCARD_REFRESH", onCheckMonthCardRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_REDDOT_ANNOUNCEMENT_REFRESH", onCheckAnnouncementRedDot);

        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_WELFAREPIG_QUERY_ACK", onCheckWelfarePigRedDot);

        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_INVEST_GUN_QUERY_ACK", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_INVEST_COST_QUERY_ACK", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_INVEST_GUN_BUY_NTF", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_INVEST_GUN_FETCH_ACK", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_INVEST_COST_BUY_NTF", onCheckInvestRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_INVEST_COST_FETCH_ACK", onCheckInvestRedDot);


        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_GUIDE_QUERY_ACK", onCheckGuide);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_GUILDID", onCheckGuildRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_GUILD_EXIT_ACK", onCheckGuildRedDot);

        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_RANK_REWARD_FETCH_ACK", onCheckRankRedDot);

    }

    // 按鈕的點擊處理
    // 按鈕加監聽事件統一處理
    private void onMainBtnClick(GameObject listener, object eventData, object[] args)
    {
        // listener.name is the GameObject name, the same key used in btnDic, so renaming a tagged
        // button in the scene stops its case from matching.
        switch (listener.name)
        {
            case "Classics":
                // The room is entered only inside the callback that AccessServiceReq runs.
                // enterfishroom 0 and RoomConfigID 1 mark the classic entry, and GameDefine.SiteId
                // is used as it stands, whereas quickEntrance sets it to 1 first.
                LoginAcountModule.AccessServiceReq(1, EnumAccessServiceType.JoinGame, () =>
                {
                    SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.LoadingGameUI, false, UIKeyManager.GameSelectUI);
                    GameDefine.enterfishroom = 0;
                    //旧版进表坐标写-1
                    GameDefine.RoomConfigID = 1;
                    SingleLeon<NetWorkcCon>.Instance.SendEnterSiteReq(GameDefine.SiteId, -1, -1);
                });
                break;
            // 回到登录界面
            case "ReturnButton":
                // QuitScene receives the text it shows to confirm returning to login.
                SingleLeon<GameMainController>.Instance.QuitScene("确定返回登录界面");
                break;
            case "Athletics":
                SingleLeon<GameMainController>.Instance.CreateHintMsg("暂未开放");
                break;
            case "Unopen":
                SingleLeon<GameMainController>.Instance.CreateHintMsg("暂未开放");
                break;
            // Has no action in the hall.
            case "btnRank":
                break;
            case "btnMonthCard":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.MonthCardUI);
                break;
            case "btnFirstCharge":
                // FinishFirstRecharge equal to 1 opens the daily charge panel; any other value
                // opens the first-charge panel.
                if (SingleLeon<GameMainController>.Instance.Player.FinishFirstRecharge == 1)
                {
                    SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.DailyChargeUI);
                }
                else
                {
                    SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.FirstChargeUI);
                }
                break;
            case "btnLuckyDraw":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.VIPLottery);
                break;
            case "btnNotice":
                Module.SendAnnouncement();
                break;
            case "btnMail":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.MailPanelUI);
                break;
            case "btnGoods":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.KnapsackUI);
                break;
            case "btnForge":
                // Like Classics, the forge panel opens only from the AccessServiceReq callback.
                LoginAcountModule.AccessServiceReq(1, EnumAccessServiceType.JoinGame, () =>
                {
                    SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.ForgeHammerUI);
                });
                break;
            case "MainShopButton":
                //商场
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GetGoldUI);
                break;
            case "btnSetting":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.SettingGameUI);
                break;
            case "Union":
                Module.OpenGuild();
                break;
            case "btnQuickPlay":
                quickEntrance();
                break;
            case "btnExchange":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.WelfareExchangeUI);
                break;
            case "btnVault":
                // No phone bound opens the bind panel with argument 0, and the early break skips
                // the password check. With a phone, an empty bank password opens registration;
                // otherwise the vault itself opens.
                if (string.IsNullOrEmpty(SingleLeon<GameMainController>.Instance.Player.Phone))
                {
                    SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.BindCallUI, 0);
                    break;
                }
                var pass = this.Module.GetBankPassword();
                if (string.IsNullOrEmpty(pass))
                {
                    SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.VaultRegisterUI);
                }
                else
                {
                    SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.VaultUI);
                }
                break;
            case "btnDailyLogin":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GetGiftUI);
                break;
            default:
                break;
        }
    }


    private void onPlayerretgerretrtertteGunChanged(Msg msg)
    {
        var v = GameObject.Find("dsfsdfsd");
        var vv = GameObject.Find("dsfs43dfsd");
        var vvv = GameObject.Find("dsfsd454fsd");
        var vvvv = GameObject.Find("45242");
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);

    }



    // 设置主界面的动画
    public void PlayAnimation(bool isOpen)
    {
        // Panel positions are reset and the sequence is rebuilt on every call. The From tweens end
        // at the positions the panels hold when they are created, so resetMainUI must run before
        // setMainUIAnimation.
        resetMainUI();
        setMainUIAnimation();

        if (isOpen)
        {
            // The item must be active when the tween starts, so it is switched on first if
            // playAnimation left it hidden.
            if (!this.GameItem.gameObject.activeSelf)
            {
                this.GameItem.gameObject.SetActive(true);
            }
            // From() makes GameItem start at local x 1920 and move back to its current x over
            // aniTime (0.5 s).
            this.GameItem.DOLocalMoveX(1920f, this.aniTime).From();
            quenece.PlayForward();
        }
        else
        {
            // On close, running tweens on GameItem are stopped before it is hidden, and the button
            // sequence is played in reverse.
            this.GameItem.DOKill();
            this.GameItem.DOKill();
            this.GameItem.gameObject.SetActive(false);
            quenece.PlayBackwards();
        }
    }

    private void resetMainUI()
    {
        //设置界面的开始坐标
        var rect = (this.transform as RectTransform).rect;
        float width = rect.width;
        float height = rect.height;
        // Positions are relative to this UI's rect height. With a height of 1080, UpBtn goes to y
        // = 540 - 63.5 = 476.5 and DownBtn to y = -540 + 90 = -450.
        this.UpBtn.transform.localPosition = new Vector3(0f, height * 0.5f - 63.5f, 0f);
        this.DownBtn.transform.localPosition = new Vector3(0f, -height * 0.5f + 90f, 0f);
    }

    private void setMainUIAnimation()
    {
        // Join makes all three tweens run together, each from the given absolute local coordinate
        // (LeftBtn x -200, UpBtn y 180, DownBtn y -300) to its current position over aniTime.
        this.quenece = DOTween.Sequence();
        //动画走向是从外界飞进来
        quenece.Join(LeftBtn.DOLocalMoveX(-200f, this.aniTime).From());
        quenece.Join(this.UpBtn.DOLocalMoveY(180f, this.aniTime).From());
        quenece.Join(DownBtn.DOLocalMoveY(-300f, this.aniTime).From());
        quenece.SetEase(Ease.Linear);
        // SetAutoKill(false) keeps the sequence alive after it completes so PlayForward or
        // PlayBackwards can replay it. Pause holds it until PlayAnimation starts it.
        quenece.SetAutoKill(false);
        quenece.Pause();
    }

    private void onPlayerreetrtertteGunChanged(Msg msg)
    {
        var v = GameObject.Find("dsfsdfsd");
        var vv = GameObject.Find("dsfs43dfsd");
        var vvv = GameObject.Find("dsfsd454fsd");
        var vvvv = GameObject.Find("45242");
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
        vvvv.transform.SetParent(this.transform);
        vvvv.transform.localPosition = Vector3.zero;
        vvvv.SetActive(true);
        vvvv.SetActive(false);
    }

    /// <summary>
    /// The four parts stay hidden for 0.5 s of scaled time and are shown again right after
    /// PlayAnimation(true) has created their tweens. All of this happens in the same frame, so the
    /// parts appear already animating.
    /// </summary>
    private IEnumerator playAnimation()
    {
        LeftBtn.gameObject.SetActive(false);
        UpBtn.gameObject.SetActive(false);
        DownBtn.gameObject.SetActive(false);
        GameItem.gameObject.SetActive(false);


        yield return new WaitForSeconds(0.5f);
        PlayAnimation(true);

        LeftBtn.gameObject.SetActive(true);
        UpBtn.gameObject.SetActive(true);
        DownBtn.gameObject.SetActive(true);
        GameItem.gameObject.SetActive(true);
    }


    /// <summary>
    /// 快速入口
    /// </summary>
    private void quickEntrance()
    {
        // Candidate rooms are the entries of TGopherGameHelper with Type 1, kept in the order
        // DataMap enumerates them.
        var rooms = TGopherGameHelper.DataMap.Values.Where(a => 1 == a.Type)
            .ToList();

        var player = SingleLeon<GameMainController>.Instance.Player;

        // A room qualifies when its Unlock is at most the player's UnLockGun and its
        // LimitMinCurrency is at most the player's Currency; the last match in enumeration order
        // is chosen. Example: UnLockGun 5 and Currency 20000, rooms with (Unlock 1, min 1000) and
        // (Unlock 10, min 50000): only the first qualifies, so it is chosen.
        var enterRoom = rooms.FindAll(a => {
            return a.Unlock <= player.UnLockGun && a.LimitMinCurrency <= player.Currency;
        }).LastOrDefault<TGopherRoomConfig>();

        if(!object.ReferenceEquals(enterRoom, null))
        {
            // Site 1, the chosen room's Id and enterfishroom 1 are stored before the enter
            // request, unlike the Classics path, which sets enterfishroom to 0.
            GameDefine.SiteId = 1;
            GameDefine.RoomConfigID = enterRoom.Id;
            GameDefine.enterfishroom = 1;
            SingleLeon<NetWorkcCon>.Instance.SendEnterSiteReq(GameDefine.SiteId, -1, -1);
        }
        else
        {
            // The tip panel has to be open before GetUIObject can return it for InitShow to fill
            // in the message.
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GameTipUI);
            SingInstance<PanelManager>.Instance.GetUIObject(UIKeyManager.GameTipUI).GetComponent<GameTipUI>().InitShow("金币不足！");
        }
    }

    // 請求遊戲數據
    private void reqGameData()
    {
        // Each request's reply comes back as one of the messages registered in OnStart and is
        // handled there.
        Module.SendTaskQueryReq();
        Module.SendTaskAchieveQueryReq();
        Module.SendQuerySign();
        Module.SendShakeNumberQueryInfoReq();
        Module.ReqQueryVipLottery();
        Module.SendDailyChargeQuery();
        Module.CheckAnnouncement();
        Module.SendWelfarePigQueryReq();
        Module.SendInvestGunQueryInfoReq();
        Module.SendInvestCostQueryInfoReq();
        // Handlers that ignore their message can be called directly with null; onCheckForgeRedDot
        // and onCheckVipRedDot read their message and must only be reached through MsgCenter.
        onCheckMailRedDot(null);
        // The gun-forge red-dot check runs on GameRoomModule, not on GameDefineModule.
        SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>().CheckGunForgeCondition();//檢測炮台合成紅點
        Module.SendGuideDataQueryReq();
        onCheckMonthCardRedDot(null);
        onCheckGuildRedDot(null);

        // The rank red-dot handler is called directly with null, like the mail, month-card and
        // guild checks above.
        onCheckRankRedDot(null);
    }

    // 檢查福利紅點
    private void onCheckWelfareRedDot(Msg msg)
    {
        bool hasRedDot = false;
        var taskAchieveInfo = Module.GetTaskAchieveInfo();
        if (!object.ReferenceEquals(null, taskAchieveInfo))
        {
            var redDotList = Module.CheckTaskAchieveRedDot();
            hasRedDot = hasRedDot || redDotList.Count > 0;
        }

        var taskInfo = Module.GetTaskInfo();
        if (!object.ReferenceEquals(null, taskInfo))
        {
            var redDotList = Module.CheckTaskRedDot();
            hasRedDot = hasRedDot || redDotList.Count > 0;
        }

        var playeGold = SingleLeon<GameMainController>.Instance.Player.Currency;
        int limit = TGameHelper.GetRow(1).ReliefGoldConditionLimit;
        hasRedDot = hasRedDot || (playeGold < limit && Module.GetReliefLeftCount() > 0);

        if (Module.GetSignDays() != -1)
        {
            int today = Module.GetTodaySigned();
            hasRedDot = hasRedDot || today == 0;
        }

        // 检查摇一摇
        var shakeInfo = Module.GetShakeNumberInfo();
        if (!object.ReferenceEquals(null, shakeInfo))
        {
            bool hasAchievedCount = Module.CheckShakeNumberInfo();
            if (hasAchievedCount)
            {
                bool hasShakeRedDot = Module.CheckShakeNumberRedDot();
                hasRedDot = hasRedDot || hasShakeRedDot;
            }
        }
    }

    // 检查VIP抽奖
    private void onCheckVipLotteryRedDot(Msg msg)
    {
    }

    // 检查锻造界面入口
    private void onCheckForgeRedDot(Msg msg)
    {
        // Expects a "hall" entry whose text bool.Parse accepts ("true" or "false", any case);
        // other text throws. A red dot stored under the key "Forge" must exist, or the lookup
        // throws.
        bool enable = bool.Parse(msg["hall"].ToString());
        redDotDic["Forge"].gameObject.SetActive(enable);
    }

    // 检查邮件
    private void onCheckMailRedDot(Msg msg)//邮件红点
    {
    }


    // 检查VIP等级变化
    private void onCheckVipRedDot(Msg msg)
    {
        // Needs a "VIPLevelChange" entry in the message and a "VIP" red dot. The lottery is
        // queried again because a VIP change can affect it.
        bool hasRedDot = bool.Parse(msg["VIPLevelChange"].ToString());
        redDotDic["VIP"].gameObject.SetActive(hasRedDot);
        Module.ReqQueryVipLottery();
        var cfg = TGameHelper.GetRow(1);
        var config = TServConfigHelper.GetRow(1);

        // 控制 联盟点击入口
        if (config.GuildSwitch == 0 || (config.GuildSwitch == 1 && SingleLeon<GameMainController>.Instance.Player.VIPLevel >= cfg.GuildVIPLimit))
        {
            // Repeats the guild-entry rule from OnStart, because a new VIP level can cross
            // GuildVIPLimit. There is no Contains check here, so a "Union" button must exist in
            // btnDic.
            this.btnDic["Union"].gameObject.SetActive(true);
        }
        else
        {
            this.btnDic["Union"].gameObject.SetActive(false);
        }
    }

    // 检查首冲
    private void onCheckFirstChargeRedDot(Msg msg)
    {
    }

    // 月卡
    private void onCheckMonthCardRedDot(Msg msg)
    {
    }

    // 检查公告
    private void onCheckAnnouncementRedDot(Msg msg)
    {
        bool hasRedDot = Module.GetAnnouncementHasNew();
    }

    // 检查年终奖
    private void onCheckWelfarePigRedDot(Msg msg)
    {
    }

    // 检查投资理财
    private void onCheckInvestRedDot(Msg msg)
    {
    }

    // 检查公会
    private void onCheckGuildRedDot(Msg msg)
    {
        // The Guild dot is shown while GuildId is 0 and hidden once the player has a guild. The
        // Contains check lets a hall without that dot skip the update.
        if (this.redDotDic.Keys.Contains("Guild"))
        {
            if (SingleLeon<GameMainController>.Instance.Player.GuildId == 0)
            {
                redDotDic["Guild"].gameObject.SetActive(true);
            }
            else
            {
                redDotDic["Guild"].gameObject.SetActive(false);
            }
        }
    }

    private void onCheckGuide(Msg msg)
    {
        // A player who has not fetched the first package is sent to the gift panel. Otherwise the
        // fishing guide is checked for the Home step.
        if (SingleLeon<GameMainController>.Instance.Player.FetchedFirstPackage == 0)
            // 领取新手礼包
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GetGiftUI);
        else
        {
            Module.CheckFishingGuide((int)GameDefine.EnumFishGuide.Home);
        }
    }


    private void onCheckRankRedDot(Msg msg)
    {
    }
}
