/*
 * Runs the gopher room's on-screen HUD. OnAwake loads the room and multiple-hit tables, builds a
 * name-keyed map of every scene object tagged "fishingBtn", and wires clicks on the buttons, the
 * auto and penetrate toggles, and the rate selector. OnStart fills in the item buttons, draws the
 * current multiple, and subscribes to room messages; OnRelease removes the same listeners. Room
 * messages become work here: creature arrivals go into a one-at-a-time banner queue, deaths spawn
 * coin, score, drop and bomb effects plus camera shake, and item use starts cooldown fills and
 * item effects. Panel transforms are looked up lazily and cached on first access.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Room HUD base. It cannot be closed by Escape, plays no open animation, reports UIKeyManager.None
/// and sits at UI order 0.
/// </summary>
public class BaseGopherUI : BaseNormalUI
{
    #region Common
    //鱼间距
    const float FISH_OFFSET = 128 * 1f;
    /// <summary>
    /// Cached RoomPlayModule from MsgModlManager. If Get returns null, the lookup runs again on the
    /// next access.
    /// </summary>
    private RoomPlayModule module;
    protected RoomPlayModule Module
    {
        get
        {
            if (module == null)
            {
                module = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
            }
            return module;
        }
    }

    /// <summary>
    /// Cached GameDefineModule. Here it is only used to send the shop purchase for the btnItem_1_15
    /// button.
    /// </summary>
    private GameDefineModule _module;
    private GameDefineModule _Module
    {
        get
        {
            if (_module == null)
            {
                _module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            }
            return _module;
        }
    }

    private RectTransform downT;
    /// <summary>
    /// Lower layer. Drop items, floating gold text, coin flights and death effects are spawned
    /// under it. ReferenceEquals skips Unity's overloaded null check, so Find runs only while the
    /// C# field is still null; a failed Find is retried on the next access.
    /// </summary>
    protected RectTransform DownT
    {
        get
        {
            if (ReferenceEquals(downT, null))
            {
                downT = Find("down") as RectTransform;
            }
            return downT;
        }
    }

    private RectTransform upT;
    /// <summary>
    /// Upper layer. Bomb and drop-bomb banners are spawned here and placed in its local space.
    /// </summary>
    protected RectTransform UpT
    {
        get
        {
            if (ReferenceEquals(upT, null))
            {
                upT = Find("up") as RectTransform;
            }
            return upT;
        }
    }

    private RectTransform topT;
    protected RectTransform TopT
    {
        get
        {
            if (ReferenceEquals(topT, null))
            {
                topT = Find("top") as RectTransform;
            }
            return topT;
        }
    }

    private RectTransform effect;
    /// <summary>
    /// Found by a child search rather than Find. It parents the laser UI, the full-screen bomb and
    /// the arrival banners.
    /// </summary>
    protected RectTransform EffectT
    {
        get
        {
            if (ReferenceEquals(effect, null))
            {
                effect = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "effect");
            }
            return effect;
        }
    }
    #endregion

    #region Up
    RectTransform movePanel;
    /// <summary>
    /// Side panel that slides open and closed through onBtnSwitch.
    /// </summary>
    RectTransform MovePanel
    {
        get
        {
            if (ReferenceEquals(movePanel, null))
            {
                movePanel = Find("movePanel") as RectTransform;
                // The tween is built once and kept: a relative 114-unit move left over 0.4 s, not
                // auto-killed and left paused. This lets DOPlayForward and DOPlayBackwards on the
                // transform reuse it on every open and close.
                movePanel.DOLocalMoveX((-114), 0.4f).SetRelative(true).SetEase(Ease.OutBack).SetAutoKill(false).Pause();
            }
            return movePanel;
        }
    }

    RectTransform moveArrow;
    /// <summary>
    /// Arrow inside the panel's btnSwitch button. onBtnSwitch mirrors it on X to show which way the
    /// panel will move next.
    /// </summary>
    RectTransform MoveArrow
    {
        get
        {
            if (ReferenceEquals(moveArrow, null))
            {
                moveArrow = MovePanel.Find("btnSwitch/Arrows") as RectTransform;
            }
            return moveArrow;
        }
    }

    /// <summary>
    /// Keyed by GameObject name and replaced wholesale in OnAwake. Item buttons are found by names
    /// built from item id and sub id, so those names must follow "btnItem_{Id}_{SubId}".
    /// </summary>
    private Dictionary<string, Button> btnDic = new Dictionary<string, Button>();

    RectTransform fishTalk;
    /// <summary>
    /// Parent for the speech bubbles spawned by onFishTalk.
    /// </summary>
    protected RectTransform FishTalk
    {
        get
        {
            if (ReferenceEquals(fishTalk, null))
            {
                fishTalk = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "fishTalk");
            }
            return fishTalk;
        }
    }
    #endregion

    #region Center
    //自动发射
    Toggle togAuto;
    /// <summary>
    /// Its visible state is set by code from isAuto, not left to the click, so the toggle matches
    /// the auto-fire state that was broadcast.
    /// </summary>
    protected Toggle TogAuto
    {
        get
        {
            if (ReferenceEquals(togAuto, null))
            {
                togAuto = GameObjTool.GetTheChildComponent<Toggle>(gameObject, "togAuto");
            }
            return togAuto;
        }
    }

    //穿透子弹
    Toggle togPenetrate;
    protected Toggle TogPenetrate
    {
        get
        {
            if (ReferenceEquals(togPenetrate, null))
            {
                togPenetrate = GameObjTool.GetTheChildComponent<Toggle>(gameObject, "togPenetrate");
            }
            return togPenetrate;
        }
    }

    //倍率
    RectTransform rectMulRate;
    /// <summary>
    /// Clickable rate display. Each click opens or closes the rate list through OnRectMulRate.
    /// </summary>
    RectTransform RectMulRate
    {
        get
        {
            if (ReferenceEquals(rectMulRate, null))
            {
                rectMulRate = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "selectRate");
            }
            return rectMulRate;
        }
    }

    RectTransform rectRateRoots;
    /// <summary>
    /// Container of the selectable rate rows.
    /// </summary>
    RectTransform RectRateRoots
    {
        get
        {
            if (ReferenceEquals(rectRateRoots, null))
            {
                rectRateRoots = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rateParts");
                // Paused, reusable scale tween toward Vector3.one over 0.5 s. Playing it forward
                // opens the list and playing it backwards closes it.
                rectRateRoots.DOScale(Vector3.one, 0.5f).SetAutoKill(false).SetEase(Ease.OutBack).Pause();
            }
            return rectRateRoots;
        }
    }

    private RectTransform[] rectRateParts;
    private RectTransform[] RectRateParts
    {
        get
        {
            // Built once from RectRateRoots' children in sibling order. Child i is tied to
            // lstTableMultipleHit[i] by OnMulRateSelect and setMuiltpleHit, so the children must
            // be in table order and there must be at least as many children as table rows.
            if (ReferenceEquals(rectRateParts, null))
            {
                int childCount = RectRateRoots.childCount;
                rectRateParts = new RectTransform[childCount];
                for (int i = 0; i < childCount; i++)
                {
                    rectRateParts[i] = RectRateRoots.GetChild(i).GetComponent<RectTransform>();
                }
            }
            return rectRateParts;
        }
    }

    private Text txtCurMuiltipleRate;
    /// <summary>
    /// Label that setMuiltpleHit fills with the player's current multiple.
    /// </summary>
    private Text TxtCurMuiltipleRate
    {
        get
        {
            if (ReferenceEquals(txtCurMuiltipleRate, null))
            {
                txtCurMuiltipleRate = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtCurRate");
            }
            return txtCurMuiltipleRate;
        }
    }
    #endregion

    #region 玩家信息
    FdPlayersertyItem roomPlayers;
    /// <summary>
    /// Seat panel. Coins and drops fly to GetSiteCtrlBySiteId(client seat).rotateT, and gold and
    /// score text is placed from its text-position helpers.
    /// </summary>
    protected FdPlayersertyItem RoomPlayers
    {
        get
        {
            if (ReferenceEquals(roomPlayers, null))
            {
                roomPlayers = GameObjTool.GetTheChildComponent<FdPlayersertyItem>(gameObject, "fishRoomPlayersProperty");
            }
            return roomPlayers;
        }
    }
    #endregion

    #region 背景
    SpriteRenderer sprBackground;
    /// <summary>
    /// Found by scene-wide GameObject.Find. If the object is missing, an error is logged, null is
    /// returned and the search runs again on the next access.
    /// </summary>
    SpriteRenderer SprBackground
    {
        get
        {
            if (ReferenceEquals(sprBackground, null))
            {
                // GameObject.Find returns only active objects, so an inactive background is
                // treated as missing.
                var bgGo = GameObject.Find("FishBackgroud");
                if (!ReferenceEquals(bgGo, null))
                {
                    sprBackground = bgGo.GetComponent<SpriteRenderer>();
                }
                else
                {
                    Debug.LogError("未发现背景");
                }
            }
            return sprBackground;
        }
    }
    #endregion


    #region Data
    /// <summary>
    /// Row for GameDefine.RoomConfigID, loaded in OnAwake.
    /// </summary>
    protected TGopherRoomConfig room;
    /// <summary>
    /// All multiple-hit rows, in the DataMap's value order. A row's list index is the index of its
    /// rate UI row.
    /// </summary>
    protected List<TGopherMultipleHitConfig> lstTableMultipleHit;
    private Dictionary<int, Transform> iceEffectDic = new Dictionary<int, Transform>();
    bool isAuto = false;
    bool isPenetrate = false;
    //倍数选择开或关
    bool isMulRateOpen = false;
    //是否打开技能选项面板
    bool isOpenMovePanel = false;
    //游戏开始时间
    ulong awakeTime;
    //死亡坐标
    public Vector3 deathPos;
    Transform iceEffect;
    Animator tideComeAnim;
    /// <summary>
    /// Returning false keeps Escape from closing the room HUD.
    /// </summary>
    public override bool EscapeClose
    {
        get
        {
            return false;
        }
    }
    #endregion

    protected override EnumAnimationType AnimType
    {
        get
        {
            return EnumAnimationType.None;
        }
    }

    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.None;
    }

    protected override int UIOrder
    {
        get
        {
            return 0;
        }
    }

    /// <summary>
    /// Runs the setup that must happen before OnStart: loading the tables, collecting buttons,
    /// stamping the awake time and registering click handlers. OnStart relies on btnDic and
    /// lstTableMultipleHit being ready.
    /// </summary>
    protected override void OnAwake()
    {
        room = TGopherGameHelper.GetRow(GameDefine.RoomConfigID);
        lstTableMultipleHit = TGopherHitHelper.DataMap.Values.ToList();

        //读取按钮信息
        btnDic = GameObject.FindGameObjectsWithTag("fishingBtn").ToDictionary(key => key.name, value =>
        {
            // Collects every tagged object in the scene, not only children of this UI. An object
            // without a Button gets one, so every tagged object can take clicks. Two tagged
            // objects with the same name make ToDictionary throw.
            Button button = value.GetComponent<Button>();
            if (!button)
            {
                button = value.AddComponent<Button>();
            }
            return button;
        });

        foreach (Button item in btnDic.Values)
        {
            // Every tagged button goes to the one dispatcher, which switches on the object name.
            // LockSelfClick is passed with an empty string.
            EventListener.Get(item).SetEventHandle(TouchTypeController.OnClick, OnFishingBtnClick, GameObjTool.CreateHashtable(EnumHashtableParamsType.LockSelfClick, string.Empty));
        }

        // fishCreate compares each creature's birth time with this stamp, so creatures born before
        // the HUD woke do not trigger an arrival banner.
        awakeTime = TimeController.GetServerTimestamp();

        EventListener.Get(TogAuto.gameObject).SetEventHandle(TouchTypeController.OnClick, OnAutoToggle);

        // The penetrate toggle is optional in the layout; when it is absent, no handler is
        // registered.
        if (!ReferenceEquals(TogPenetrate, null))
        {
            EventListener.Get(TogPenetrate.gameObject).SetEventHandle(TouchTypeController.OnClick, OnPenetrateToggle);
        }
        EventListener.Get(RectMulRate).SetEventHandle(TouchTypeController.OnClick, OnRectMulRate);

        // The row index is passed as the extra click argument, and OnMulRateSelect reads it back
        // from args[0].
        for (int i = 0; i < RectRateParts.Length; i++)
        {
            EventListener.Get(RectRateParts[i]).SetEventHandle(TouchTypeController.OnClick, OnMulRateSelect, null, i);
        }
    }

    /// <summary>
    /// Picks the action from the clicked object's name. btnSmooth and unknown names do nothing. The
    /// six item names go to OnClickItem, which reads the item id and sub id from the name itself.
    /// </summary>
    protected virtual void OnFishingBtnClick(GameObject listener, object eventData, params object[] args)
    {
        var go = listener.name;
        switch (go)
        {
            case "btnSwitch":
                onBtnSwitch(listener);
                break;
            case "btnGold":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GetGoldUI);
                break;
            case "btnFishBook":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GopherinfoUI);
                break;
            case "btnMusic":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.SettingGameUI);
                break;
            case "btnQuit":
                // Hands the leave-room prompt text to GameMainController.QuitScene.
                SingleLeon<GameMainController>.Instance.QuitScene("确定离开捕地鼠界面");
                break;
            case "btnSmooth":
                break;
            case "btnItem_1_15":
            case "btnItem_1_1":
            case "btnItem_1_2":
            case "btnItem_1_3":
            case "btnItem_1_4":
            case "btnItem_1_5":
                OnClickItem(listener, go);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Turning auto fire on waits for the ShowRwdAd callback: the effect, flag and toggle change
    /// only when that callback runs, so an ad that never calls back leaves auto off. Turning it off
    /// takes effect at once. Both paths broadcast ROOM_AUTO_FIRE_CHANGE, which this class also
    /// hears in onAutoChange.
    /// </summary>
    protected virtual void OnAutoToggle(GameObject listener, object eventData, params object[] args)
    {
        GameObject eft = listener.transform.Find("togAutoEff").gameObject;
        if (!isAuto)
        {
            ByteDanceAd.ShowRwdAd(AdType.FishAuto, (a) =>
            {
                eft.SetActive(true);
                isAuto = true;
                // Written back explicitly because the Toggle has already flipped itself on the
                // click; this makes it show the stored state.
                TogAuto.isOn = isAuto;

                SingInstance<MsgCenter>.Instance.SendMsg(MsgId.ROOM_AUTO_FIRE_CHANGE, this, null, new Dictionary<string, object>
                {
                    { "Auto", isAuto }
                });
            });
        }
        else
        {
            eft.SetActive(false);
            isAuto = false;
            TogAuto.isOn = isAuto;

            SingInstance<MsgCenter>.Instance.SendMsg(MsgId.ROOM_AUTO_FIRE_CHANGE, this, null, new Dictionary<string, object>
            {
                { "Auto", isAuto }
            });
        }
    }

    /// <summary>
    /// Same pattern as OnAutoToggle. Enabling waits for the ShowRwdAd callback, disabling is
    /// immediate, and each change broadcasts ROOM_PENETRATE_FIRE_CHANGE. It reuses the child named
    /// "togAutoEff" under this toggle for its effect.
    /// </summary>
    protected virtual void OnPenetrateToggle(GameObject listener, object eventData, params object[] args)
    {
        GameObject eft = listener.transform.Find("togAutoEff").gameObject;

        if (!isPenetrate)
        {
            ByteDanceAd.ShowRwdAd(AdType.FishPenetrate, (a) =>
            {
                isPenetrate = true;
                eft.SetActive(true);
                SingInstance<MsgCenter>.Instance.SendMsg(MsgId.ROOM_PENETRATE_FIRE_CHANGE, this, null, new Dictionary<string, object>
                {
                    { "Penetrate", isPenetrate }
                });
            });
        }
        else
        {
            eft.SetActive(false);
            // This branch only runs while isPenetrate is true, so the negation sets it to false.
            isPenetrate = !isPenetrate;
            SingInstance<MsgCenter>.Instance.SendMsg(MsgId.ROOM_PENETRATE_FIRE_CHANGE, this, null, new Dictionary<string, object>
            {
                { "Penetrate", isPenetrate }
            });
        }
    }

    /// <summary>
    /// Flips the stored open state and plays the paused scale tween forward or backwards to match
    /// it.
    /// </summary>
    protected virtual void OnRectMulRate(GameObject listener, object eventData, params object[] args)
    {
        isMulRateOpen = !isMulRateOpen;
        if (isMulRateOpen)
        {
            RectRateRoots.DOPlayForward();
        }
        else
        {
            RectRateRoots.DOPlayBackwards();
        }
    }

    /// <summary>
    /// The index comes from the registration in OnAwake. Picking the multiple already in use sends
    /// nothing. Otherwise a change request goes to the server, and the UI is redrawn only when
    /// ROOM_MULTIPLE_HIT_CHANGE comes back through onMuiltipleChange.
    /// </summary>
    protected virtual void OnMulRateSelect(GameObject listener, object eventData, params object[] args)
    {
        int index = (int)args[0];
        if (lstTableMultipleHit[index].MultipleHit == SingleLeon<GameMainController>.Instance.Player.MultipleHit)
        {
            return;
        }
        SingleLeon<NetWorkcCon>.Instance.SendMultipleHitChangeReq(lstTableMultipleHit[index].MultipleHit);
    }

    protected virtual void OnClickItem(GameObject listener, string btnName)
    {
        // The button name carries the ids: "btnItem_1_3" splits into "btnItem", "1", "3", which
        // gives id 1 and subId 3. A name with fewer than three parts would fail at the index.
        string[] str = btnName.Split('_');
        int id = int.Parse(str[1].ToString());
        int subId = int.Parse(str[2].ToString());
        TItemConfig item = TGameItemHelper.GetRow(id, subId);
        // Every item button except btnItem_1_15 goes through the normal use path; btnItem_1_15
        // goes through an ad followed by shop purchase 7.
        if (btnName != "btnItem_1_15")
        {
            onUseItem(listener, item);
        }//放核弹
        else
        {
            ByteDanceAd.ShowRwdAd(AdType.Shop, (arg) =>
            {
                _Module.SendShopBuy(7);
            }, 7);
        }

    }

    /// <summary>
    /// Must run after OnAwake, because it reads btnDic and lstTableMultipleHit. It sets up every
    /// sub row of item id 1 that has a matching button, then draws the rate list. Every listener
    /// added here has a matching RemoveListener in OnRelease, so the two lists must be kept in
    /// step.
    /// </summary>
    protected override void OnStart()
    {
        //装填道具
        Dictionary<int, TItemConfig> dicItemConfigs = TGameItemHelper.GetSubRows(1);
        if (!ReferenceEquals(dicItemConfigs, null) && dicItemConfigs.Count > 0)
        {
            foreach (TItemConfig item in dicItemConfigs.Values)
            {
                string btnName = string.Format("btnItem_{0}_{1}", item.Id, item.SubId);
                // Config rows without a button in the scene are skipped.
                Button itemButton = findButtonInBntDicByKey(btnName);
                if (!ReferenceEquals(itemButton, null))
                {
                    initBtnItem(itemButton.transform, item);
                }
            }
        }
        setMuiltpleHit();

        SingInstance<MsgCenter>.Instance.AddListener(MsgId.CLIENT_PLAYER_ITEM_CHANGED, palyerItemChange);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_PLAYER_USEITEM, playerUseItem);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_FISH_CREATE, fishCreate);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_FISH_DESTROY, FishDestroy);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_FISH_CREATE_GOLD, fishCreateGold);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_BULLET_CREATE, bulletCreate);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_SWITCHBACKGROUND_NTF, switchBackgroundNtf);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_FISHTIDE_NTF, fishTideNtf);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_FISH_TALK, onFishTalk);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_MULTIPLE_HIT_CHANGE, onMuiltipleChange);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.CLIENT_PLAYER_VIPLEVEL, onVipLevelChange);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_AUTO_FIRE_CHANGE, onAutoChange);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_SET_BG_COLOR, setBackgroundColor);
        SingInstance<MsgCenter>.Instance.AddListener(MsgId.ROOM_PLAY_LASER_UI, playLaserGunUI);

        SingleLeon<SoundClipManager>.Instance.PlayMusic("AudioPrefab/d_bgm");
    }

    /// <summary>
    /// Removes exactly the fourteen listeners OnStart added. Without this, the message center would
    /// keep calling handlers on a released UI.
    /// </summary>
    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.CLIENT_PLAYER_ITEM_CHANGED, palyerItemChange);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_PLAYER_USEITEM, playerUseItem);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_FISH_CREATE, fishCreate);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_FISH_DESTROY, FishDestroy);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_FISH_CREATE_GOLD, fishCreateGold);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_BULLET_CREATE, bulletCreate);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_SWITCHBACKGROUND_NTF, switchBackgroundNtf);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_FISHTIDE_NTF, fishTideNtf);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_FISH_TALK, onFishTalk);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_MULTIPLE_HIT_CHANGE, onMuiltipleChange);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.CLIENT_PLAYER_VIPLEVEL, onVipLevelChange);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_AUTO_FIRE_CHANGE, onAutoChange);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_SET_BG_COLOR, setBackgroundColor);
        SingInstance<MsgCenter>.Instance.RemoveListener(MsgId.ROOM_PLAY_LASER_UI, playLaserGunUI);
    }

    /// <summary>
    /// A fill of 0 marks the item as ready; onUseItem refuses to send while the fill is above 0.
    /// </summary>
    private void initBtnItem(Transform btnItem, TItemConfig item)
    {
        Image imgFill = GameObjTool.GetTheChildComponent<Image>(btnItem.gameObject, "imgFill");
        imgFill.fillAmount = 0;
        setBntItemShow(btnItem, item);
    }

    /// <summary>
    /// Returns null when no tagged button has that name.
    /// </summary>
    private Button findButtonInBntDicByKey(string key)
    {
        Button btn;
        btnDic.TryGetValue(key, out btn);
        return btn;
    }

    /// <summary>
    /// Flips the panel state and sets the button's interactable flag to match it. The arrow is
    /// mirrored with X = -1 while the panel is open. The panel tween plays forward to open and
    /// backwards to close.
    /// </summary>
    private void onBtnSwitch(GameObject listener)
    {
        Button btn = findButtonInBntDicByKey(listener.name);
        if (ReferenceEquals(btn, null))
        {
            return;
        }
        isOpenMovePanel = !isOpenMovePanel;
        //按钮刷新
        btn.interactable = isOpenMovePanel;
        //面板刷新
        if (isOpenMovePanel)
        {
            MoveArrow.localScale = new Vector3(-1, 1, 1);
            MovePanel.DOPlayForward();
        }
        else
        {
            MoveArrow.localScale = new Vector3(1, 1, 1);
            MovePanel.DOPlayBackwards();
        }
    }

    /// <summary>
    /// Updates the item button only when the player's ItemList has an entry with this id and sub
    /// id. It hides imgNeed and shows the owned count. With no entry, the button stays as it was.
    /// </summary>
    private void setBntItemShow(Transform btnItem, TItemConfig item)
    {
        ItemInfo itemInfo = SingleLeon<GameMainController>.Instance.Player.ItemList.Find(a => a.ItemID == item.Id && a.ItemSubID == item.SubId);
        if (!ReferenceEquals(itemInfo, null))
        {
            Transform txtCount = GameObjTool.FindTheChild(btnItem.gameObject, "txtCount");
            Transform imgNeed = GameObjTool.FindTheChild(btnItem.gameObject, "imgNeed");
            imgNeed.gameObject.SetActive(false);
            txtCount.gameObject.SetActive(true);
            txtCount.GetComponent<Text>().text = ReferenceEquals(itemInfo, null) ? "0" : itemInfo.ItemCount.ToString();
        }
    }

    /// <summary>
    /// Counts the fill down along a straight line using server time. For example, with milliseconds
    /// = 2000 and a timestamp difference of 500, subNum is 0.25 and the fill is 0.75. The loop ends
    /// once the difference reaches milliseconds and the fill hits 0. playerUseItem only starts it
    /// with a cooldown above 0, so the divisor is never zero there.
    /// </summary>
    private IEnumerator refImgFill(Image img, int milliseconds)
    {
        ulong timestamp = TimeController.GetServerTimestamp();
        while (img.fillAmount > 0)
        {
            yield return null;
            ulong t = TimeController.GetServerTimestamp();
            float subNum = Mathf.Min(1, ((t - timestamp) * 1f / milliseconds));
            img.fillAmount = 1 - subNum;
        }
    }

    /// <summary>
    /// Does nothing while the item's cooldown fill is showing. If the player owns at least one, it
    /// either opens the count panel (effect 6) or sends a use request at once. Otherwise it sends
    /// the same use request from the ShowRwdAd callback, passing the sub id to the ad call.
    /// </summary>
    private void onUseItem(GameObject go, TItemConfig item)
    {
        Image imgFill = GameObjTool.GetTheChildComponent<Image>(go, "imgFill");
        if (imgFill.fillAmount > 0)
        {
            return;
        }
        ItemInfo itemInfo = SingleLeon<GameMainController>.Instance.Player.ItemList.Find(a => a.ItemID == item.Id && a.ItemSubID == item.SubId);
        if (!ReferenceEquals(itemInfo, null) && itemInfo.ItemCount > 0)//如果有就直接发使用请求
        {
            if (item.Effect == 6)//6为核弹，另外走逻辑
            {
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.NuclearBombCountUI, itemInfo);
            }
            else
            {
                SingleLeon<NetWorkcCon>.Instance.SendItemUseReq(item.Id, item.SubId, 1, 1, 1);
            }
        }
        else
        {
            ByteDanceAd.ShowRwdAd(AdType.FishUseItem, (arg) =>
            {
                SingleLeon<NetWorkcCon>.Instance.SendItemUseReq(item.Id, item.SubId, 1, 1, 1);
            }, item.SubId);
        }
    }

    /// <summary>
    /// Writes "{multiple}倍" into the label. On every rate row it turns child 2 off. It shows child
    /// 1 only on the row whose MultipleHit equals the player's, and shows child 0 on all other
    /// rows. Then it plays the list tween backwards. This also runs after a VIP level change.
    /// </summary>
    private void setMuiltpleHit()
    {
        GamePlayer p = SingleLeon<GameMainController>.Instance.Player;
        int curHit = p.MultipleHit;
        TxtCurMuiltipleRate.text = string.Format("{0}倍", curHit);

        for (int i = 0; i < lstTableMultipleHit.Count; i++)
        {
            TGopherMultipleHitConfig t = lstTableMultipleHit[i];
            //当前控件选中背景
            if (t.MultipleHit == curHit)
            {
                RectRateParts[i].GetChild(0).gameObject.SetActive(false);
                RectRateParts[i].GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                RectRateParts[i].GetChild(0).gameObject.SetActive(true);
                RectRateParts[i].GetChild(1).gameObject.SetActive(false);
            }

            //全都取消高亮背景
            RectRateParts[i].GetChild(2).gameObject.SetActive(false);
        }

        RectRateRoots.DOPlayBackwards();
    }

    #region 生成特效
    /// <summary>
    /// Lays the items out in a row centred on fishPos and 128 units apart. With 3 items, startX is
    /// 1, so the offsets are -128, 0 and 128. Rows with effect 6 also get a BoomEffect banner under
    /// UpT showing "x{count}". Only entries with ItemID 0 fly to the owner's seat through
    /// DropObjItem; other drop objects are spawned and placed but not played.
    /// </summary>
    protected void CreateDrop(RoomPlayer player, Vector3 fishPos, List<ItemInfo> itemList)
    {
        if (ReferenceEquals(itemList, null))
        {
            return;
        }
        float startX = (itemList.Count - 1) * 1f / 2;
        for (int i = 0; i < itemList.Count; i++)
        {
            ItemInfo item = itemList[i];
            TItemConfig row = TGameItemHelper.GetRow(item.ItemID, item.ItemSubID);

            //核弹的道具图片
            if (row.Effect == 6)
            {
                string prefabName = string.Empty;
                Vector3 randomVector3 = Vector3.zero;
                if (player.IsPlayerself())
                {
                    prefabName = "dropBomb";
                }
                else
                {
                    prefabName = "dropBombOther";
                    // For other players, the banner starts at their seat converted into UpT's
                    // space. It is then pushed 360 units down for client seats above 1 and 360
                    // units up for seats 0 and 1.
                    randomVector3 = UpT.transform.InverseTransformPoint(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position);
                    if (player.GetClientSeat() > 1)
                    {
                        randomVector3 -= Vector3.up * 360;
                    }
                    else
                    {
                        randomVector3 += Vector3.up * 360;
                    }
                }
                if (!string.IsNullOrEmpty(prefabName))
                {
                    prefabName = "UISpawnitem/" + prefabName;
                    GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(prefabName);
                    GameObject obj = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, UpT);
                    obj.transform.localPosition = randomVector3;
                    obj.transform.localScale = Vector3.one;

                    obj.GetComponent<BoomEffect>().Play("x" + item.ItemCount.ToString(), row);
                }
            }

            GameObject prefab2 = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/dropObjItem");

            GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab2, DownT);
            float localPosX = FISH_OFFSET * (i - startX);
            Vector3 pos = fishPos;
            // fishPos is used as a local position under DownT. Setting z to 0 keeps the spawned UI
            // on the layer's plane.
            pos.z = 0;
            go.transform.localPosition = pos + localPosX * Vector3.right;
            if (item.ItemID == 0)//金币
            {
                go.GetOrAddComponent<DropObjItem>().Play(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, item);
            }
        }
    }
    /// <summary>
    /// Own and other players use different text prefabs. The text scale is 0.6 for None and Small,
    /// 0.8 for Midle, and 1 for any other type.
    /// </summary>
    protected void CreateTextGold(RoomPlayer player, EnumFishType fishType, Vector3 fishPos, long delta)
    {
        string txtName = "UISpawnitem/txtOtherGold";
        if (player.IsPlayerself())
        {
            txtName = "UISpawnitem/txtOwnGold";
        }
        GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(txtName);
        GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
        Vector3 pos = fishPos;
        pos.z = 0;
        go.transform.localPosition = pos;

        //刷新位置和出现方式
        float scale = 1;
        switch (fishType)
        {
            case EnumFishType.None:
            case EnumFishType.Small:
                scale = 0.6f;
                break;
            case EnumFishType.Midle:
                scale = 0.8f;
                break;
            default:
                break;
        }

        go.GetComponent<TextGoldEffect>().Play(scale, delta.ToString());
    }

    /// <summary>
    /// Uses the txjiangquanOwn prefab whether or not the player is the local one. The scale rule is
    /// the same as in CreateTextGold.
    /// </summary>
    protected void CreateJIangquanTextGold(RoomPlayer player, EnumFishType fishType, Vector3 fishPos, long delta)
    {
        string txtName = "UISpawnitem/txjiangquanOwn";
        if (player.IsPlayerself())
        {
            txtName = "UISpawnitem/txjiangquanOwn";
        }
        GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(txtName);
        GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
        Vector3 pos = fishPos;
        pos.z = 0;
        go.transform.localPosition = pos;

        //刷新位置和出现方式
        float scale = 1;
        switch (fishType)
        {
            case EnumFishType.None:
            case EnumFishType.Small:
                scale = 0.6f;
                break;
            case EnumFishType.Midle:
                scale = 0.8f;
                break;
            default:
                break;
        }

        go.GetComponent<TextGoldEffect>().Play(scale, delta.ToString());
    }

    /// <summary>
    /// Splits on multiple. Up to 80, coins are laid out in rows; above 80, they burst outward. The
    /// last coin spawned carries the callback that runs quenceAction and applies deltaCurrency to
    /// the player. For the local player it also floats the delta near the gold label. A
    /// deltaCurrency of 0 only plays visuals, which is how fishCreateGold uses it.
    /// </summary>
    protected void CreateImageGold(RoomPlayer player, int multiple, Vector3 fishPos, long deltaCurrency, System.Action quenceAction = null)
    {
        string txtName = "UISpawnitem/" + (player.IsPlayerself() ? "OwnGoldEffect" : "OtherGoldEffect");
        if (multiple <= 80)//多个结算
        {
            int wave = 1;
            int amount = 2;
            // Row mode: a multiple up to 10 gives 2 coins, up to 30 gives 4, and up to 80 gives 2
            // waves of 8. A multiple of 50 therefore spawns 16 coins.
            if (multiple <= 10)
            {
                amount = 2;
            }
            else if (multiple <= 30)
            {
                amount = 4;
            }
            else
            {
                wave = 2;
                amount = 8;
            }

            float averagePosX = (amount - 1) * 1f / 2;
            for (int i = 0; i < wave; i++)
            {
                List<int> values = new List<int>();
                for (int j = 0; j < amount; j++)
                {
                    values.Add(j);
                }
                for (int index = 0; index < amount; index++)
                {
                    GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(txtName);
                    GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
                    Vector3 pos = fishPos;
                    pos.z = 0;
                    pos.y += 30;
                    // Rows are centred 30 units above fishPos, with coins 50 units apart and each
                    // wave 50 units higher. With 4 coins, averagePosX is 1.5, giving offsets of
                    // -75, -25, 25 and 75.
                    go.transform.localPosition = pos + (index - averagePosX) * 50 * Vector3.right + (i * 50 * Vector3.up);

                    // Each coin in a wave draws a different value from 0 to amount-1 without
                    // repeats, so its delay (value × 0.1 s) sends the coins off in a shuffled
                    // order.
                    int v = Random.Range(0, values.Count);
                    int value = values[v];
                    values.Remove(value);
                    if (i + 1 == wave && index + 1 == amount)
                    {
                        go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, value * 0.1f, () =>
                        {
                            quenceAction?.Invoke();
                            if (deltaCurrency != 0)
                            {
                                player.DeltaCurrency(deltaCurrency);
                                //刷新文本
                                if (player.IsPlayerself())
                                {
                                    Vector3 txtPos = DownT.transform.InverseTransformPoint(RoomPlayers.GetTxtGoldPosBySiteId(player.GetClientSeat()));
                                    txtPos = new Vector3(txtPos.x + 10, txtPos.y + 65, 0);
                                    CreateTextGold(player, EnumFishType.None, txtPos, deltaCurrency);
                                }
                            }
                        }, false);
                    }
                    else
                    {
                        go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, value * 0.1f, null, false);

                    }
                }
            }
        }
        else//发射
        {
            // Burst mode: a multiple up to 300 gives 15 coins, up to 500 gives 20, and above that
            // 25.
            int amount = 15;
            float offset = 300;
            if (multiple <= 300)
            {
                amount = 15;
            }
            else if (multiple <= 500)
            {
                amount = 20;
            }
            else
            {
                amount = 25;
            }

            for (int i = 0; i < amount; i++)
            {
                // The angle lies in [0, 1.5π) and the radius in [0, 300), measured around fishPos.
                float angle = UnityEngine.Random.value * 1.5f * Mathf.PI;

                float radius = UnityEngine.Random.Range(0, offset);

                float x = fishPos.x + Mathf.Sin(angle) * radius;
                float y = fishPos.y + Mathf.Cos(angle) * radius;

                GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(txtName);
                GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
                Vector3 pos = new Vector3(x, y, 0);
                go.transform.localPosition = pos;

                if (i + 1 == amount)
                {

                    // Delays grow by 0.1 s per coin, so the last coin, which holds the callback,
                    // leaves last. With 25 coins it leaves at 2.4 s.
                    go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, i * 0.1f, () =>
                    {
                        quenceAction?.Invoke();
                        if (deltaCurrency != 0)
                        {
                            player.DeltaCurrency(deltaCurrency);
                            //刷新文本
                            if (player.IsPlayerself())
                            {
                                Vector3 txtPos = DownT.transform.InverseTransformPoint(RoomPlayers.GetTxtGoldPosBySiteId(player.GetClientSeat()));
                                txtPos = new Vector3(txtPos.x + 10, txtPos.y + 65, 0);
                                CreateTextGold(player, EnumFishType.None, txtPos, deltaCurrency);
                            }
                        }
                    }, false);
                }
                else
                {
                    go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, i * 0.1f, null, false);
                }
            }
        }
    }

    /// <summary>
    /// Flies ticket icons to the seat and, through the last coin's callback, adds deltaIntegral to
    /// the player. Below 80 there are 2 icons, below 120 there are 4, below 300 there are 2 waves
    /// of 4, and from 300 up there is a burst of 15 (30 from 500). Every icon has delay 0 and
    /// passes true as the last SetCoin argument.
    /// </summary>
    public virtual void CreateImageJiangquan(RoomPlayer player, long multiple, Vector3 fishPos, int deltaIntegral = 0)
    {
        string txtName = "UISpawnitem/" + (player.IsPlayerself() ? "imgContest_JiangquanOwn" : "imgContest_JiangquanOther");
        if (multiple < 300)//多个结算
        {
            int wave = 1;
            int amount = 2;
            if (multiple < 80)
            {
                amount = 2;
            }
            else if (multiple < 120)
            {
                amount = 4;
            }
            else
            {
                wave = 2;
                amount = 4;
            }

            float averagePosX = (amount - 1) * 1f / 2;
            for (int i = 0; i < wave; i++)
            {
                List<int> values = new List<int>();
                for (int j = 0; j < amount; j++)
                {
                    values.Add(j);
                }
                for (int index = 0; index < amount; index++)
                {
                    GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(txtName);
                    GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
                    // In row mode, every icon is placed at fishPos in world space, without the row
                    // offsets used by the gold effects.
                    go.transform.position = fishPos;

                    int v = Random.Range(0, values.Count);
                    int value = values[v];
                    values.Remove(value);
                    if (i + 1 == wave && index + 1 == amount)
                    {
                        go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, 0, () =>
                        {
                            if (deltaIntegral != 0)
                            {
                                player.DeltaGameIntegral(deltaIntegral);
                                //刷新文本
                                if (player.IsPlayerself())
                                {
                                    // The local player's ticket text goes near the seat's integral
                                    // label: shifted 310 right for client seat 0, and 280 left and
                                    // 60 down for any other seat.
                                    Vector3 txtPos = DownT.transform.InverseTransformPoint(RoomPlayers.GetTxtIntegralPosBySite(player.GetClientSeat()));
                                    if (player.GetClientSeat() == 0)
                                    {
                                        txtPos = new Vector3(txtPos.x + 310, txtPos.y, 0);
                                    }
                                    else
                                    {
                                        txtPos = new Vector3(txtPos.x - 280, txtPos.y - 60, 0);

                                    }
                                    CreateJIangquanTextGold(player, EnumFishType.None, txtPos, deltaIntegral);
                                }
                            }
                        }, true);
                    }
                    else
                    {
                        go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, 0, null, true);

                    }
                }
            }
        }
        else//发射
        {
            int amount = 15;
            float offset = 400;
            if (multiple >= 500)
            {
                amount = 30;
            }

            for (int i = 0; i < amount; i++)
            {
                float angle = UnityEngine.Random.value * 2 * Mathf.PI;

                float radius = UnityEngine.Random.Range(0, offset);

                float x = fishPos.x + Mathf.Sin(angle) * radius;
                float y = fishPos.y + Mathf.Cos(angle) * radius;

                GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(txtName);
                GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
                Vector3 getTF = GameDefine.bossHitPosition;
                // In burst mode, every icon starts at GameDefine.bossHitPosition.
                go.transform.position = getTF;

                if (i + 1 == amount)
                {
                    go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, 0, () =>
                    {
                        if (deltaIntegral != 0)
                        {
                            player.DeltaGameIntegral(deltaIntegral);
                            //刷新文本
                            if (player.IsPlayerself())
                            {
                                Vector3 txtPos = DownT.transform.InverseTransformPoint(RoomPlayers.GetTxtIntegralPosBySite(player.GetClientSeat()));
                                if (player.GetClientSeat() == 0)
                                {
                                    txtPos = new Vector3(txtPos.x + 310, txtPos.y, 0);
                                }
                                else
                                {
                                    txtPos = new Vector3(txtPos.x - 280, txtPos.y - 60, 0);

                                }
                                CreateJIangquanTextGold(player, EnumFishType.None, txtPos, deltaIntegral);
                            }
                        }
                    }, true);
                }
                else
                {
                    go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, 0, null, true);
                }
            }
        }
    }

    //创建竞标赛捕鱼得的积分
    protected void CreateImageScore(RoomPlayer player, int multiple, Vector3 fishPos, int deltaIntegral)
    {
        // Score version of CreateImageGold. The row and burst layout is the same, but the
        // thresholds are 80/120/300, the burst uses a full circle of radius 400, and the last coin
        // adds deltaIntegral. The local player then gets the number shown with CreateTextGold,
        // placed near the integral label.
        string txtName = "UISpawnitem/" + (player.IsPlayerself() ? "GoldImageEffect" : "GoldImageOtherEffect");
        Debug.LogError("创建积分特效");
        if (multiple < 300)//多个结算
        {
            int wave = 1;
            int amount = 2;
            if (multiple < 80)
            {
                amount = 2;
            }
            else if (multiple < 120)
            {
                amount = 4;
            }
            else
            {
                wave = 2;
                amount = 4;
            }

            float averagePosX = (amount - 1) * 1f / 2;
            for (int i = 0; i < wave; i++)
            {
                List<int> values = new List<int>();
                for (int j = 0; j < amount; j++)
                {
                    values.Add(j);
                }
                for (int index = 0; index < amount; index++)
                {
                    GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(txtName);
                    GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
                    Vector3 pos = fishPos;
                    pos.z = 0;
                    pos.y += 30;
                    go.transform.localPosition = pos + (index - averagePosX) * 50 * Vector3.right + (i * 50 * Vector3.up);

                    int v = Random.Range(0, values.Count);
                    int value = values[v];
                    values.Remove(value);
                    if (i + 1 == wave && index + 1 == amount)
                    {
                        go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, value * 0.1f, () =>
                        {
                            if (deltaIntegral != 0)
                            {
                                player.DeltaGameIntegral(deltaIntegral);
                                //刷新文本
                                if (player.IsPlayerself())
                                {
                                    Vector3 txtPos = DownT.transform.InverseTransformPoint(RoomPlayers.GetTxtIntegralPosBySite(player.GetClientSeat()));
                                    txtPos = new Vector3(txtPos.x + 10, txtPos.y + 65, 0);
                                    CreateTextGold(player, EnumFishType.None, txtPos, deltaIntegral);
                                }
                            }
                        }, false);
                    }
                    else
                    {
                        go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, value * 0.1f, null, false);

                    }
                }
            }
        }
        else//发射
        {
            int amount = 15;
            float offset = 400;
            if (multiple >= 500)
            {
                amount = 30;
            }

            for (int i = 0; i < amount; i++)
            {
                float angle = UnityEngine.Random.value * 2 * Mathf.PI;

                float radius = UnityEngine.Random.Range(0, offset);

                float x = fishPos.x + Mathf.Sin(angle) * radius;
                float y = fishPos.y + Mathf.Cos(angle) * radius;

                GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(txtName);
                GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
                Vector3 pos = new Vector3(x, y, 0);
                go.transform.localPosition = pos;

                if (i + 1 == amount)
                {
                    go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, i * 0.1f, () =>
                    {
                        if (deltaIntegral != 0)
                        {
                            player.DeltaGameIntegral(deltaIntegral);
                            //刷新文本
                            if (player.IsPlayerself())
                            {
                                Vector3 txtPos = DownT.transform.InverseTransformPoint(RoomPlayers.GetTxtIntegralPosBySite(player.GetClientSeat()));
                                txtPos = new Vector3(txtPos.x + 10, txtPos.y + 65, 0);
                                CreateTextGold(player, EnumFishType.None, txtPos, deltaIntegral);
                            }
                        }
                    }, false);
                }
                else
                {
                    go.GetComponent<GoldNormalEffect>().SetCoin(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position, i * 0.1f, null, false);
                }
            }
        }
    }

    /// <summary>
    /// Picks the sound and banner prefab from the effect. Common only plays a sound. Roulette
    /// always places fishBigBomb near the owner's seat. Rich and Zillionaire show the local
    /// player's banner at UpT's origin and other players' banners near their seats. Seat banners
    /// use the same ±360 offset as CreateDrop. Effects with no prefab spawn nothing.
    /// </summary>
    protected void CreateBomb(RoomPlayer player, EnumFishEffect effect, long deltaGold)
    {
        string prefabName = string.Empty;
        Vector3 local = Vector3.zero;
        switch (effect)
        {
            case EnumFishEffect.Common:
                SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/dJinBiXiaoYu", false, 1);
                break;
            case EnumFishEffect.Roulette:
                prefabName = "fishBigBomb";
                local = UpT.transform.InverseTransformPoint(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position);
                if (player.GetClientSeat() > 1)
                {
                    local -= Vector3.up * 360;
                }
                else
                {
                    local += Vector3.up * 360;
                }

                SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/Gold_wheel", false, 1);
                break;
            case EnumFishEffect.Rich:
                if (player.IsPlayerself())
                {
                    prefabName = "fishGoldBomb";
                }
                else
                {
                    prefabName = "fishGoldBomb_Other";
                    local = UpT.transform.InverseTransformPoint(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position);
                    if (player.GetClientSeat() > 1)
                    {
                        local -= Vector3.up * 360;
                    }
                    else
                    {
                        local += Vector3.up * 360;
                    }
                }

                SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/QuanPinBaoJin", false, 1);
                break;
            case EnumFishEffect.Zillionaire:
                if (player.IsPlayerself())
                {
                    prefabName = "fishBossBomb";
                }
                else
                {
                    prefabName = "fishBossBomb_Other";
                    local = UpT.transform.InverseTransformPoint(RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position);
                    if (player.GetClientSeat() > 1)
                    {
                        local -= Vector3.up * 360;
                    }
                    else
                    {
                        local += Vector3.up * 360;
                    }
                }

                SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/QuanPinBaoJin", false, 1);
                break;
            default:
                break;
        }

        if (!string.IsNullOrEmpty(prefabName))
        {
            prefabName = "UISpawnitem/" + prefabName;
            GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(prefabName);
            GameObject obj = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, UpT);
            obj.transform.localPosition = local;
            obj.transform.localScale = Vector3.one;

            obj.GetComponent<BoomEffect>().Play(deltaGold.ToString());
        }
    }

    /// <summary>
    /// Creature ids 20 to 27, inclusive, get the small death effect; every other id gets the
    /// standard one. The effect is placed at fishPos on DownT with z set to 0.
    /// </summary>
    protected void CreateDieEffect(Vector3 fishPos, int fishId)
    {
        string prefabName = string.Empty;
        if (fishId >= 20 && fishId <= 27)
        {
            prefabName = "UISpawnitem/eff_fishdie_small";
        }
        else
        {
            prefabName = "UISpawnitem/eff_fishdie";
        }
        GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(prefabName);
        GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, DownT);
        Vector3 pos = fishPos;
        pos.z = 0;
        go.transform.localPosition = pos;
    }
    #endregion
    #region 监听
    /// <summary>
    /// The config row is found by a linear search over all rows on each call. An arrival banner is
    /// queued only for creatures born after awakeTime whose row exists, whose FishType is 4 or 6,
    /// and whose id lies outside 39 to 43.
    /// </summary>
    public virtual void fishCreate(Msg msg)
    {
        ObjDemo fish = msg["Fish"] as ObjDemo;
        TGopherConfig config = TGopherHelper.DataMap.Values.ToList().Find(a => a.Id == fish.ConfigID);
        if (fish.GetRealTimeForBorn() > awakeTime && !ReferenceEquals(config, null))
        {
            if (config.FishType == 6 || config.FishType == 4)
            {
                //合金鼠面板正常没有，还是加上保险
                //这里前端写死，不规范
                if (!(config.Id >= 39 && config.Id <= 43))
                {
                    playFishCome(config);
                }
            }
        }
    }
    /// <summary>
    /// Needs a Player entry; without one it returns at once. The message must carry ItemList, Fish,
    /// DeltaGold, DeltaIntegral and ForceWheel. Effects are placed at deathPos, not read from the
    /// creature.
    /// </summary>
    public virtual void FishDestroy(Msg msg)
    {
        RoomPlayer roomPlayer = msg["Player"] as RoomPlayer;
        if (ReferenceEquals(roomPlayer, null))
        {
            return;
        }
        List<ItemInfo> lstReward = msg["ItemList"] as List<ItemInfo>;
        ObjDemo fish = msg["Fish"] as ObjDemo;
        long deltaGold = long.Parse(msg["DeltaGold"].ToString());
        int deltaIntegral = int.Parse(msg["DeltaIntegral"].ToString());
        TGopherConfig config = TGopherHelper.GetRow(fish.ConfigID);
        EnumFishType configType = (EnumFishType)config.FishType;

        // Writes Multiple = 500 into the row that GetRow returned for id 33. CreateImageGold then
        // takes the burst path with 20 coins, since 500 is at most 500.
        if (config.Id == 33)
        {
            config.Multiple = 500;
        }

        // Shake strength: Gold gives 1, Special and Boss give 2, or 3 for ids 38 and 39. Any other
        // type from Gold upward gives 0. No shake happens while the treasure game is active.
        if (configType >= EnumFishType.Gold)
        {
            int i = 0;
            if (configType == EnumFishType.Gold)
            {
                i = 1;
            }
            else if (configType == EnumFishType.Special || configType == EnumFishType.Boss)
            {
                if (config.Id == 38 || config.Id == 39)
                {
                    i = 3;
                }
                else
                {
                    i = 2;
                }
            }
            if (!Module.isEnterTreasure)
            {
                SingleLeon<GameMainController>.Instance.ShakeCamera(i);
            }
        }

        //死亡声音
        if (!string.IsNullOrEmpty(config.DieVoice))
        {
            float rate = roomPlayer.IsPlayerself() ? 1f : 0.5f;
            SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/" + config.DieVoice, false, rate);
        }

        //创建道具
        if (!ReferenceEquals(lstReward, null))
        {
            CreateDrop(roomPlayer, deathPos, lstReward);
        }

        //金币或积分效果
        long fishGolds = 0;
        // Gold takes priority. When both deltas are set, coins carry the gold and the integral is
        // added at once with no effect of its own. The score effect runs only when gold is 0.
        if (deltaGold != 0)
        {
            CreateImageGold(roomPlayer, config.Multiple, deathPos, deltaGold);
            fishGolds = deltaGold;
            if (deltaIntegral != 0)
            {
                roomPlayer.DeltaGameIntegral(deltaIntegral);
            }
        }
        else if (deltaIntegral != 0)
        {
            fishGolds = deltaIntegral;
            CreateImageScore(roomPlayer, config.Multiple, deathPos, deltaIntegral);
        }
        //金币特效
        int deltaGoldWheel = int.Parse(msg["ForceWheel"].ToString());
        if (fishGolds != 0)
        {
            CreateTextGold(roomPlayer, configType, deathPos, fishGolds);
            int deltaGoldWheels = (deltaGoldWheel != 0) ? deltaGoldWheel : config.GoldWheel;
            CreateBomb(roomPlayer, (EnumFishEffect)deltaGoldWheels, fishGolds);
        }
        CheckTreasureGame();
    }

    /// <summary>
    /// Called after every destroy. While the module returns a treasure array, each destroy
    /// broadcasts ROOM_TREASURE_GAME_ENTER with that array.
    /// </summary>
    private void CheckTreasureGame()
    {
        if (!ReferenceEquals(Module.GetTreasureObjectArr(), null))//直接进入夺宝
        {
            SingInstance<MsgCenter>.Instance.SendMsg(MsgId.ROOM_TREASURE_GAME_ENTER, this, null, new Dictionary<string, object>
            {
                { "TreasureObjArr", Module.GetTreasureObjectArr()}
            });
        }
    }

    private void fishCreateGold(Msg msg)
    {
        ObjDemo obj = msg["Fish"] as ObjDemo;
        RoomPlayer roomPlayer = msg["Player"] as RoomPlayer;
        TGopherConfig config = TGopherHelper.GetRow(obj.ConfigID);
        // The snapshot coordinates are scaled by 10000 and used as the burst centre. Passing 0 as
        // deltaCurrency plays coins without changing the balance.
        Vector3 v = new Vector3(obj.SnapshotInfo.x, obj.SnapshotInfo.y, obj.SnapshotInfo.z) * 10000;
        CreateImageGold(roomPlayer, config.Multiple, v, 0);
    }

    private void palyerItemChange(Msg msg)
    {
        // This message carries the changed item config as Content, not as keyed entries. Items
        // without a button are ignored.
        TItemConfig item = msg.Content as TItemConfig;
        string btnName = string.Format("btnItem_{0}_{1}", item.Id, item.SubId);
        Button itemButton = findButtonInBntDicByKey(btnName);
        if (ReferenceEquals(itemButton, null))
        {
            return;
        }
        setBntItemShow(itemButton.transform, item);
    }

    /// <summary>
    /// Only the local player's use, with a cooldown above 0, starts a fill countdown on the
    /// matching button. If that button is missing, the method returns before the seat and effect
    /// steps below. Every use calls the seat's UseItem with the time left until endTime. The effect
    /// is then chosen: Frozen, Summon and Bomb have handlers here, and other effects do nothing
    /// more.
    /// </summary>
    private void playerUseItem(Msg msg)
    {
        ItemUsingInfo itemInfo = msg["ItemInfo"] as ItemUsingInfo;
        RoomPlayer roomPlayer = msg["Player"] as RoomPlayer;
        if (ReferenceEquals(itemInfo, null))
        {
            return;
        }
        TItemConfig itemSystemInfo = TGameItemHelper.GetRow(itemInfo.itemInfo.ItemID, itemInfo.itemInfo.ItemSubID);
        if (ReferenceEquals(roomPlayer, Module.Playerself) && itemInfo.cooldown > 0) //是自己使用道具
        {
            string btnName = string.Format("btnItem_{0}_{1}", itemSystemInfo.Id, itemSystemInfo.SubId);
            Button itemButton = findButtonInBntDicByKey(btnName);
            if (ReferenceEquals(itemButton, null))
            {
                return;
            }
            Image imgFill = GameObjTool.GetTheChildComponent<Image>(itemButton.gameObject, "imgFill");
            imgFill.fillAmount = 1;
            StartCoroutine(refImgFill(imgFill, itemInfo.cooldown));
        }
        ulong time = itemInfo.endTime - TimeController.GetServerTimestamp();
        roomPlayer.Site.UseItem(itemSystemInfo, time, roomPlayer);
        // The numeric Effect is turned into text and parsed, which Enum.Parse accepts for numeric
        // strings. This maps the table value onto EnumItemEffectType.
        switch ((EnumItemEffectType)System.Enum.Parse(typeof(EnumItemEffectType), itemSystemInfo.Effect.ToString(), true))
        {
            case EnumItemEffectType.Frozen:
                playIceEffect((float)(itemInfo.endTime - TimeController.GetServerTimestamp()));
                break;
            case EnumItemEffectType.Summon:
                playSmallBell();
                break;
            case EnumItemEffectType.Bomb:
                // The item sub id selects which warhead child the full-screen bomb shows.
                playFullBombEffect(itemSystemInfo.SubId);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Plays the firing animation on the shooter's seat, if that seat controller exists.
    /// </summary>
    private void bulletCreate(Msg msg)
    {
        RoomPlayer roomPlayer = msg["Player"] as RoomPlayer;

        if (!ReferenceEquals(RoomPlayers.GetSiteCtrlBySiteId(roomPlayer.GetClientSeat()), null))
        {
            RoomPlayers.GetSiteCtrlBySiteId(roomPlayer.GetClientSeat()).Fire();
        }
    }

    private void switchBackgroundNtf(Msg msg)
    {
    }

    /// <summary>
    /// The bubble is spawned under FishTalk at 10000 on each axis. It then receives the text, the
    /// creature's Transform and the display time through SetFishTalk.
    /// </summary>
    private void onFishTalk(Msg msg)
    {
        Transform fishTransform = msg["Fish"] as Transform;
        string talk = msg["Talk"].ToString();
        float time = float.Parse(msg["Time"].ToString());
        GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(string.Format("{0}fishTalk", "UISpawnitem/"));
        GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, FishTalk);
        go.transform.localPosition = Vector3.one * 10000;
        FdxiaBBItem fdxiaBBItem = go.GetOrAddComponent<FdxiaBBItem>();
        fdxiaBBItem.SetFishTalk(talk, fishTransform, time);
    }

    private void onMuiltipleChange(Msg msg)
    {
        setMuiltpleHit();
    }

    /// <summary>
    /// Redraws the rate list only when the message's VIPLevelChange flag is true.
    /// </summary>
    private void onVipLevelChange(Msg msg)
    {
        bool b = bool.Parse(msg["VIPLevelChange"].ToString());
        if (b)
        {
            setMuiltpleHit();
        }
    }

    /// <summary>
    /// Keeps isAuto and the toggle in step with every ROOM_AUTO_FIRE_CHANGE broadcast, including
    /// those sent by OnAutoToggle.
    /// </summary>
    private void onAutoChange(Msg msg)
    {
        var b = bool.Parse(msg["Auto"].ToString());
        isAuto = b;
        TogAuto.isOn = isAuto;
    }

    private void fishTideNtf(Msg msg)
    {
        PlayTideCome();
    }

    /// <summary>
    /// Last index picked by playIceEffect, so two consecutive calls do not repeat the same roll.
    /// </summary>
    int lastRandom = -1;
    /// <summary>
    /// Hides the auto-fire effect. Then it creates a laser UI with a plain Instantiate, not the
    /// spawn pool, and parents it under EffectT while keeping its local layout.
    /// </summary>
    private void playLaserGunUI(Msg msg)
    {
        ((TogAuto.gameObject).transform.Find("togAutoEff")).gameObject.SetActive(false);

        GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(string.Format("{0}laserGunUI", "UISpawnitem/"));
        Transform transform = GameObject.Instantiate(prefab).transform;
        transform.SetParent(EffectT, false);

        SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/laserUI", false, 1);
    }

    /// <summary>
    /// A true Dark flag dims the background to about 31% gray; false restores white.
    /// </summary>
    private void setBackgroundColor(Msg msg)
    {
        var b = bool.Parse(msg["Dark"].ToString());
        SprBackground.color = b ? new Color(0.314f, 0.314f, 0.314f) : Color.white;
    }
    #endregion

    #region 特效播放
    /// <summary>
    /// Random.Range with int bounds returns 0, 1 or 2. A roll equal to the last one is bumped by
    /// one: a last value of 1 and a roll of 1 give 2. The time is only logged.
    /// </summary>
    public virtual void playIceEffect(float time)
    {
        Debug.LogError(time);
        int index = UnityEngine.Random.Range(0, 3);
        if (index == lastRandom)
        {
            index += 1;
            index = index > 3 ? 0 : index;
        }
        lastRandom = index;
    }

    /// <summary>
    /// Full-screen bomb effect. It is spawned on first use and reused by later calls.
    /// </summary>
    GameObject fullBombGo;
    /// <summary>
    /// The countdown is started by name, whether or not the effect was just spawned.
    /// </summary>
    private void playFullBombEffect(int bombId)
    {
        if (ReferenceEquals(fullBombGo, null))
        {
            GameObject fullBombPrefab = SingInstance<ResourceManager>.Instance.LoadPrefab(string.Format("{0}{1}", "UISpawnitem/", "Effect_Boom_UI"));
            fullBombGo = SingleLeon<ObjSpawnManager>.Instance.Spawn(fullBombPrefab, EffectT);
            StartCoroutine("fullBombCount", bombId);
        }
        else
        {
            StartCoroutine("fullBombCount", bombId);
        }
    }

    /// <summary>
    /// Shows only the child named "Eff_dantou_0" followed by the bomb id, so bombId 3 selects
    /// "Eff_dantou_03". Deactivating and then reactivating the root restarts its effects. After 3 s
    /// the root is hidden again.
    /// </summary>
    private IEnumerator fullBombCount(int bombId)
    {
        SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/Item_baozha", false, 1);
        Transform bombDrop = fullBombGo.transform.Find("BombDrop");
        Transform[] children = new Transform[bombDrop.childCount];
        for (int i = 0; i < bombDrop.childCount; i++)
        {
            children[i] = bombDrop.GetChild(i);
        }
        System.Array.ForEach(children, c => c.gameObject.SetActive(c.name == string.Format("Eff_dantou_0{0}", bombId)));
        fullBombGo.gameObject.SetActive(false);
        fullBombGo.gameObject.SetActive(true);
        yield return new WaitForSeconds(3);
        fullBombGo.gameObject.SetActive(false);
        yield break;
    }

    private void PlayTideCome()
    {
    }

    /// <summary>
    /// Arrival banner state. The queue holds pending banners, isShowFishComing is true while one is
    /// playing, and fishComeObj is the one currently shown.
    /// </summary>
    GameObject fishComeObj;
    bool isShowFishComing = false;
    Queue<FishComeData> fishComeQueue = new Queue<FishComeData>();
    /// <summary>
    /// Adds the arrival to the queue. Playback starts only when nothing is playing; otherwise the
    /// running coroutine picks the arrival up once the current banner ends.
    /// </summary>
    protected virtual void playFishCome(TGopherConfig fish)
    {
        FishComeData fComeData = new FishComeData(fish);
        fishComeQueue.Enqueue(fComeData);
        if (!isShowFishComing)
        {
            isShowFishComing = true;
            dequeueFishCome();
        }
    }
    /// <summary>
    /// A boss arrival drops every pending banner. If a banner is visible, it is removed and the
    /// playing flag is cleared, so the boss banner starts at once.
    /// </summary>
    protected virtual void playFishCome(TGopherBossConfig fish)
    {
        fishComeQueue.Clear();
        //如果此时正在boss出现，取消当前boss出现，直接播放指定boss出现
        if (fishComeObj != null && fishComeObj.gameObject.activeSelf)
        {
            isShowFishComing = false;
            SingleLeon<ObjSpawnManager>.Instance.Unspawn(fishComeObj);
        }

        FishComeData bComeData = new FishComeData(fish);
        fishComeQueue.Enqueue(bComeData);
        if (!isShowFishComing)
        {
            isShowFishComing = true;
            dequeueFishCome();
        }
    }
    /// <summary>
    /// Plays the next banner when one is waiting; otherwise it marks the queue idle so the next
    /// arrival starts playback again.
    /// </summary>
    private void dequeueFishCome()
    {
        if (fishComeQueue.Count > 0)
        {
            StartCoroutine("playFishComeAnimation");
        }
        else
        {
            isShowFishComing = false;
        }
    }
    /// <summary>
    /// Shows one banner for 5.5 s, then moves on to the next one in the queue. A FishType of 0
    /// initialises the banner from FishConfig; any other value uses BossConfig.
    /// </summary>
    IEnumerator playFishComeAnimation()
    {
        FishComeData data = fishComeQueue.Dequeue();

        GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab(string.Format("{0}faObjComeItem", "UISpawnitem/"));
        fishComeObj = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, EffectT);
        if (data.FishType == 0)
        {
            fishComeObj.GetOrAddComponent<faObjComeItem>().Init(data.FishConfig);
        }
        else
        {
            fishComeObj.GetOrAddComponent<faObjComeItem>().Init(data.BossConfig);
        }

        yield return new WaitForSeconds(5.5f);

        dequeueFishCome();
    }

    private void playSmallBell()
    {
    }
    #endregion
}
