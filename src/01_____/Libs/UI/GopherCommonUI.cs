/*
 * Runs the whack-a-gopher game screen on top of BaseGopherUI. Server messages spawn gopher prefabs
 * into free holes and destroy them later, and this class plays their Spine animations along the
 * way. Each frame, Update polls shared GameDefine flags to end a freeze, to run clone mode (which
 * locks up to two targets) and to run auto mode (which picks the highest-numbered living gopher).
 * The class also handles hammer value changes, the slide-out unlock, free-draw and bomb buttons, a
 * queue of reward effects and the laser energy button. Message listeners are added in OnAwake and
 * OnStart and removed in OnRelease, so those lists must stay paired.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Spine;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/// <summary>
/// Builds on BaseGopherUI hooks (OnAwake, OnStart, OnRelease, fishCreate, FishDestroy,
/// playIceEffect) and on members such as room, Module, TopT and CreateImageGold that come from the
/// base.
/// </summary>
public class GopherCommonUI : BaseGopherUI
{
    /// <summary>
    /// Backing fields for the lazily resolved child references below. Each is filled on first
    /// access of its property and then reused.
    /// </summary>
    RectTransform rightBtnList;
    RectTransform undercondition;
    RectTransform dercondition;
    RectTransform unFreeDraw;
    RectTransform imgFreeDraw;
    RectTransform btnFreeDraw;
    RectTransform btnUnlock;
    RectTransform btnBomb;
    RectTransform rectGunForge;
    GameObject particleDrawAchieve;
    GameObject particleUnlockAchieve;
    Text txtUnLockGun;
    Text txtNeedCount;
    Text txtGiveGoldCount;
    Text txtPoolGold;
    Text txtFishCount;
    Image imgSliderFill;
    Image imgSliderFishCount;
    Image imgUnLockLine;
    Selectable imgForgeIcon;
    Selectable imgForgeFont;
    Button btnLaserGun;
    RectTransform effLaserFull;
    RectTransform effLaserFull_1;
    RectTransform effLaserUse;
    Image imgLaserFill;
    Text txtLaserCount;
    Button btnTideTest;

    /// <summary>
    /// Each property like this looks up the named child once and caches it. ReferenceEquals
    /// bypasses Unity's overloaded null check, so once a child is cached the cached reference keeps
    /// being returned even after that child is destroyed.
    /// </summary>
    RectTransform RightBtnList
    {
        get
        {
            if (ReferenceEquals(rightBtnList, null))
            {
                rightBtnList = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rightBtnList");
            }
            return rightBtnList;
        }
    }

    RectTransform Undercondition
    {
        get
        {
            if (ReferenceEquals(undercondition, null))
            {
                undercondition = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "undercondition");
            }
            return undercondition;
        }
    }

    RectTransform Dercondition
    {
        get
        {
            if (ReferenceEquals(dercondition, null))
            {
                dercondition = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "dercondition");
            }
            return dercondition;
        }
    }

    RectTransform UnFreeDraw
    {
        get
        {
            if (ReferenceEquals(unFreeDraw, null))
            {
                unFreeDraw = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "unFreeDraw");
            }
            return unFreeDraw;
        }
    }

    RectTransform ImgFreeDraw
    {
        get
        {
            if (ReferenceEquals(imgFreeDraw, null))
            {
                imgFreeDraw = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "imgFreeDraw");
            }
            return imgFreeDraw;
        }
    }

    RectTransform BtnFreeDraw
    {
        get
        {
            if (ReferenceEquals(btnFreeDraw, null))
            {
                // The first access also builds a paused tween that is not auto-killed. It scales X
                // to 1 over 0.4 s, and playBtnFreeDraw plays it forward and backward as many times
                // as needed.
                btnFreeDraw = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "btnFreeDraw");
                btnFreeDraw.DOScaleX(1, 0.4f).SetEase(Ease.InOutBack).SetAutoKill(false).Pause().OnComplete(() =>
                {
                    // When the opening tween completes, playBtnFreeDraw is scheduled 5 s later.
                    // That call toggles the button closed again unless the user closes it first.
                    Invoke("playBtnFreeDraw", 5);
                    // The particle shows only if the bonus condition computed in refBtnFreeDraw
                    // was met.
                    ParticleDrawAchieve.SetActive(isDrawAchieve);
                });
            }
            return btnFreeDraw;
        }
    }

    RectTransform BtnUnlock
    {
        get
        {
            if (ReferenceEquals(btnUnlock, null))
            {
                btnUnlock = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "btnUnlock");
                // Same open/auto-close tween as BtnFreeDraw. Here the completion callback
                // re-invokes playBtnUnlock after 5 s and shows the particle according to
                // isUnlockAchieve.
                btnUnlock.DOScaleX(1, 0.4f).SetEase(Ease.InOutBack).SetAutoKill(false).Pause().OnComplete(() =>
                {
                    Invoke("playBtnUnlock", 5);
                    ParticleUnlockAchieve.SetActive(isUnlockAchieve);
                });
            }
            return btnUnlock;
        }
    }

    RectTransform BtnBomb
    {
        get
        {
            if (ReferenceEquals(btnBomb, null))
            {
                btnBomb = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "btnBomb");
                // Same tween pattern for the bomb button. There is no particle; the callback only
                // schedules onBtnBomb to close it after 5 s.
                btnBomb.DOScaleX(1, 0.4f).SetEase(Ease.InOutBack).SetAutoKill(false).Pause().OnComplete(() =>
                {
                    Invoke("onBtnBomb", 5);
                });
            }
            return btnBomb;
        }
    }

    RectTransform RectGunForge
    {
        get
        {
            if (ReferenceEquals(rectGunForge, null))
            {
                rectGunForge = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rectGunForge");
            }
            return rectGunForge;
        }
    }

    GameObject ParticleDrawAchieve
    {
        get
        {
            if (ReferenceEquals(particleDrawAchieve, null))
            {
                // FindTheChild returns a transform, so the GameObject is taken from it. A missing
                // child would fail here on first access.
                particleDrawAchieve = GameObjTool.FindTheChild(gameObject, "particleDrawAchieve").gameObject;
            }
            return particleDrawAchieve;
        }
    }

    GameObject ParticleUnlockAchieve
    {
        get
        {
            if (ReferenceEquals(particleUnlockAchieve, null))
            {
                particleUnlockAchieve = GameObjTool.FindTheChild(gameObject, "particleUnlockAchieve").gameObject;
            }
            return particleUnlockAchieve;
        }
    }

    Text TxtUnLockGun
    {
        get
        {
            if (ReferenceEquals(txtUnLockGun, null))
            {
                txtUnLockGun = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtUnLockGun");
            }
            return txtUnLockGun;
        }
    }

    Text TxtNeedCount
    {
        get
        {
            if (ReferenceEquals(txtNeedCount, null))
            {
                // Searched under Undercondition, not the whole panel, so the diamond-progress text
                // comes from that group.
                txtNeedCount = GameObjTool.GetTheChildComponent<Text>(Undercondition.gameObject, "txtNeedCount");
            }
            return txtNeedCount;
        }
    }

    Text TxtGiveGoldCount
    {
        get
        {
            if (ReferenceEquals(txtGiveGoldCount, null))
            {
                txtGiveGoldCount = GameObjTool.GetTheChildComponent<Text>(Dercondition.gameObject, "txtGiveGoldCount");
            }
            return txtGiveGoldCount;
        }
    }

    Text TxtPoolGold
    {
        get
        {
            if (ReferenceEquals(txtPoolGold, null))
            {
                txtPoolGold = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtPoolGold");
            }
            return txtPoolGold;
        }
    }

    Text TxtFishCount
    {
        get
        {
            if (ReferenceEquals(txtFishCount, null))
            {
                txtFishCount = GameObjTool.GetTheChildComponent<Text>(UnFreeDraw.gameObject, "txtFishCount");
            }
            return txtFishCount;
        }
    }

    Image ImgSliderFill
    {
        get
        {
            if (ReferenceEquals(imgSliderFill, null))
            {
                // Two children are named "fill". The parent used in the lookup decides which one
                // is meant: this one is under Undercondition (diamond progress), and
                // ImgSliderFishCount looks under UnFreeDraw (fish count progress).
                imgSliderFill = GameObjTool.GetTheChildComponent<Image>(Undercondition.gameObject, "fill");
            }
            return imgSliderFill;
        }
    }

    Image ImgSliderFishCount
    {
        get
        {
            if (ReferenceEquals(imgSliderFishCount, null))
            {
                imgSliderFishCount = GameObjTool.GetTheChildComponent<Image>(UnFreeDraw.gameObject, "fill");
            }
            return imgSliderFishCount;
        }
    }

    Image ImgUnLockLine
    {
        get
        {
            if (ReferenceEquals(imgUnLockLine, null))
            {
                imgUnLockLine = GameObjTool.GetTheChildComponent<Image>(gameObject, "imgUnLockLine");
            }
            return imgUnLockLine;
        }
    }

    Selectable ImgForgeIcon
    {
        get
        {
            if (ReferenceEquals(imgForgeIcon, null))
            {
                imgForgeIcon = GameObjTool.GetTheChildComponent<Selectable>(gameObject, "imgForgeIcon");
            }
            return imgForgeIcon;
        }
    }

    Selectable ImgForgeFont
    {
        get
        {
            if (ReferenceEquals(imgForgeFont, null))
            {
                imgForgeFont = GameObjTool.GetTheChildComponent<Selectable>(gameObject, "imgForgeFont");
            }
            return imgForgeFont;
        }
    }

    Button BtnLaserGun
    {
        get
        {
            if (ReferenceEquals(btnLaserGun, null))
            {
                btnLaserGun = GameObjTool.GetTheChildComponent<Button>(gameObject, "LaserGun");
            }
            return btnLaserGun;
        }
    }

    RectTransform EffLaserFull
    {
        get
        {
            if (ReferenceEquals(effLaserFull, null))
            {
                // The laser effects, fill image and count text are all looked up under the
                // LaserGun button, so they depend on that button resolving first.
                effLaserFull = GameObjTool.GetTheChildComponent<RectTransform>(BtnLaserGun.gameObject, "EffectLaserGun");
            }
            return effLaserFull;
        }
    }

    RectTransform EffLaserFull_1
    {
        get
        {
            if (ReferenceEquals(effLaserFull_1, null))
            {
                effLaserFull_1 = GameObjTool.GetTheChildComponent<RectTransform>(BtnLaserGun.gameObject, "Can use");
            }
            return effLaserFull_1;
        }
    }

    RectTransform EffLaserUse
    {
        get
        {
            if (ReferenceEquals(effLaserUse, null))
            {
                effLaserUse = GameObjTool.GetTheChildComponent<RectTransform>(BtnLaserGun.gameObject, "Warn");
            }
            return effLaserUse;
        }
    }

    Image ImgLaserFill
    {
        get
        {
            if (ReferenceEquals(imgLaserFill, null))
            {
                imgLaserFill = GameObjTool.GetTheChildComponent<Image>(BtnLaserGun.gameObject, "Fill");
            }
            return imgLaserFill;
        }
    }

    Text TxtLaserCount
    {
        get
        {
            if (ReferenceEquals(txtLaserCount, null))
            {
                txtLaserCount = GameObjTool.GetTheChildComponent<Text>(BtnLaserGun.gameObject, "Text");
            }
            return txtLaserCount;
        }
    }

    public Button BtnTideTest
    {
        get
        {
            if (ReferenceEquals(btnTideTest, null))
            {
                btnTideTest = GameObjTool.GetTheChildComponent<Button>(gameObject, "tideTest");
            }
            return btnTideTest;
        }
    }

    /// <summary>
    /// Identifies this panel to the panel system as GopherCommonUI.
    /// </summary>
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.GopherCommonUI;
    }

    GameRoomModule _GameDefineModule;

    /// <summary>
    /// Resolves the GameRoomModule from MsgModlManager on first use and caches it. It supplies the
    /// bonus pool gold and the bonus fish count.
    /// </summary>
    GameRoomModule GameDefineModule
    {
        get
        {
            if (ReferenceEquals(_GameDefineModule, null))
                _GameDefineModule = SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>();
            return _GameDefineModule;
        }
    }

    /// <summary>
    /// Open/closed state of the three slide-out buttons. Each play method flips its flag before
    /// choosing which direction to play the tween.
    /// </summary>
    bool isOpenBtnUnlock;
    bool isOpenBtnFreeDraw;
    bool isOpenBtnBomb;
    /// <summary>
    /// Whether the unlock and free-draw conditions are met. These are set by refBtnUnlock and
    /// refBtnFreeDraw and read when an opening tween completes.
    /// </summary>
    bool isUnlockAchieve;
    bool isDrawAchieve;
    /// <summary>
    /// All forge rows, taken in DataMap enumeration order. refBtnUnlock treats Last() as the top
    /// forge level.
    /// </summary>
    List<TGopherGunForgeConfig> allForgeDataList;
    TGopherGunForgeConfig nextForgeData;
    /// <summary>
    /// Red-dot objects tagged "fishingRedDot", keyed by their names without the first seven
    /// characters. Built in OnStart.
    /// </summary>
    Dictionary<string, Transform> redDotDic = new Dictionary<string, Transform>();
    Transform treasureForeshowUI;
    TGopherGlobalConfig fishGlobal;
    /// <summary>
    /// Global config row 1, fetched once. It supplies BonusNeedFishCount for the free-draw button.
    /// </summary>
    TGopherGlobalConfig FishGlobal
    {
        get
        {
            if (ReferenceEquals(fishGlobal, null))
                fishGlobal = TGopherGlobalHelper.GetRow(1);
            return fishGlobal;
        }
    }

    /// <summary>
    /// True while DequeueBombItem is working through bombItemQueue. Items that arrive meanwhile
    /// just wait in the queue.
    /// </summary>
    bool isShowBombItem;
    Queue<CreateBoomEffectItem> bombItemQueue = new Queue<CreateBoomEffectItem>();
    Button BtnSub;
    Button BtnAdd;
    Button HammerBtn;
    GameObject gamepanel;
    GameObject GopherItem;
    GameObject GopherList;
    GameObject hammerEffect;
    /// <summary>
    /// Twelve-slot arrays filled by InitGopherBtn, one entry per cloned GopherItem.
    /// </summary>
    GameObject[] gamebtn = new GameObject[12];
    GameObject[] Kuang = new GameObject[12];
    Image[] icons = new Image[12];
    Text[] g_name = new Text[12];
    GameObject[] hole = new GameObject[12];
    GameObject holebg;
    /// <summary>
    /// Each child of the hole background mapped to the local position it had at awake.
    /// </summary>
    public Dictionary<GameObject, Vector3> holePos = new Dictionary<GameObject, Vector3>();
    string str = string.Empty;
    GameObject mGopherSpwan;
    /// <summary>
    /// Local Y offset for hit effects: 180 for high gophers, 155 otherwise. CreateHitEffect
    /// overwrites it on every hit.
    /// </summary>
    int heigh = 155;
    GameObject frozenEff;
    /// <summary>
    /// Hole number (1-based, by child order) mapped to whether a gopher occupies it.
    /// GetPosition_Index sets an entry to true and the death coroutines set it back to false.
    /// </summary>
    Dictionary<int, bool> holeManager = new Dictionary<int, bool>();
    /// <summary>
    /// Scratch map rebuilt by Check_EnptyHole: a 0-based running index mapped to the hole number of
    /// each free hole.
    /// </summary>
    Dictionary<int, int> enpty_Hole = new Dictionary<int, int>();
    /// <summary>
    /// Scratch map rebuilt by CheckEnptyHole: a 1-based running index mapped to each inactive icon.
    /// </summary>
    Dictionary<int, Image> enptyHole = new Dictionary<int, Image>();
    /// <summary>
    /// Living gophers keyed by the number in their "dishuN" model child name. Rebuilt on every
    /// CheckCloneHit call.
    /// </summary>
    Dictionary<int, GameObject> ActiveGopherList = new Dictionary<int, GameObject>();
    /// <summary>
    /// The auto-mode counterpart of ActiveGopherList, rebuilt on every CheckAutoHit call.
    /// </summary>
    Dictionary<int, GameObject> AutoActiveGopherList = new Dictionary<int, GameObject>();
    /// <summary>
    /// Gophers registered through AddStrongGopher, keyed by their "dishuN" number. Auto mode skips
    /// them while other targets exist, and they leave the list when they die.
    /// </summary>
    public Dictionary<int, GameObject> AutoStrongGopherList = new Dictionary<int, GameObject>();
    /// <summary>
    /// Fill of the btnItem_1_5 icon. A fillAmount above zero is treated throughout this class as
    /// clone mode still running.
    /// </summary>
    public Image imgfill;
    GameObject guaji;
    Text guajitext;
    /// <summary>
    /// Names of the root objects currently targeted by auto mode and by the two clone slots. The
    /// root names are the server FishIDs.
    /// </summary>
    string AutoHitID = string.Empty;
    string FirstID = string.Empty;
    string SecondID = string.Empty;
    List<ItemInfo> mdelte = new List<ItemInfo>();
    /// <summary>
    /// Set once clone targeting has started, so IsClone does not restart it every frame.
    /// CancelAllClone clears it.
    /// </summary>
    bool IsStartClone;
    int height1;
    int height2;

    /// <summary>
    /// Resolves the fixed children, records the hole positions, clones the twelve gopher items and
    /// wires the hammer buttons. room is read only after base.OnAwake has run.
    /// </summary>
    protected override void OnAwake()
    {
        frozenEff = transform.Find("frozenEff").gameObject;
        mGopherSpwan = transform.Find("GopherSpwan").gameObject;
        guaji = transform.Find("guaji").gameObject;
        guajitext = guaji.transform.Find("Text").GetComponent<Text>();
        holebg = transform.Find("bg (1)").gameObject;
        holebg.SetActive(false);
        holebg.SetActive(true);
        holePos.Clear();
        holeManager.Clear();
        // Holes are numbered i + 1 by child order. GetHolePosByIndex finds a hole by child name,
        // so each child must be named with its number for spawns to land in the right hole.
        for (int i = 0; i < holebg.transform.childCount; i++)
        {
            holePos.Add(holebg.transform.GetChild(i).gameObject, holebg.transform.GetChild(i).transform.localPosition);
            holeManager.Add(i + 1, false);
        }
        gamepanel = transform.Find("GamePanel").gameObject;
        GopherList = gamepanel.transform.Find("GopherList").gameObject;
        GopherItem = GopherList.transform.Find("GopherItem").gameObject;
        InitGopherBtn();
        // gunForgeList below is built from the same values. This list serves the unlock button,
        // while gunForgeList serves value switching.
        allForgeDataList = TGopherGunForgeHelper.DataMap.Values.ToList();
        BtnSub = transform.Find("down/SiteSelf/btnSub").GetComponent<Button>();
        BtnAdd = transform.Find("down/SiteSelf/btnAdd").GetComponent<Button>();
        HammerBtn = transform.Find("down/SiteSelf/Image (1)").GetComponent<Button>();
        hammerEffect = transform.Find("down/SiteSelf/effect").gameObject;
        txtGunMultiple = transform.Find("down/SiteSelf/Image (1)/txtGunMultiple").GetComponent<Text>();
        downImg = transform.Find("down/SiteSelf/Image (1)/Image (3)").GetComponent<Image>();
         imgfill = transform.Find("items/btnItem_1_5/Icon/imgFill").GetComponent<Image>();
        
        EventListener.Get(BtnSub).SetEventHandle(TouchTypeController.OnClick, onBtnChangeMult);
        EventListener.Get(BtnAdd).SetEventHandle(TouchTypeController.OnClick, onBtnChangeMult);
        EventListener.Get(HammerBtn).SetEventHandle(TouchTypeController.OnClick, OnChangeHammer);
        base.OnAwake();
        gunForgeList = TGopherGunForgeHelper.DataMap.Values.ToList();
        // Room type 2 skips value switching entirely (see onBtnChangeMult). Other types need a
        // forge row whose GunValue equals room.MinGun.
        if (room.Type != 2)
        {
            idxMin = gunForgeList.Find(a => a.GunValue == room.MinGun).Id;
        }
        // Keeps the multiple label in sync with server changes. It is removed in OnRelease.
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_PLAYER_GUNVALUE_CHANGED", onPlayerGunValueChanged);
        RefreshGun();
    }


    /// <summary>
    /// Shows the hammer change effect for 0.2 s.
    /// </summary>
    private IEnumerator showHammerChangeEffect()
    {
        hammerEffect.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hammerEffect.SetActive(false);
    }


    /// <summary>
    /// Loads the "Hammer/ham" prefab for the player's current GunId, copies the sprite of its first
    /// child Image onto the hammer button, resizes the button to that sprite and flashes the change
    /// effect.
    /// </summary>
    public void RefreshGun()
    {
        downImg.sprite = SingInstance<ResourceManager>.Instance.LoadPrefab("Hammer/ham" + SingleLeon<GameMainController>.Instance.Player.GunId).GetComponentInChildren<Image>().sprite;
        StartCoroutine(showHammerChangeEffect());
        downImg.SetNativeSize();
    }

    /// <summary>
    /// Sets GameDefine.isAuto and shows or hides the auto banner. While the flag stays true, the
    /// banner text cycles through 0 to 3 trailing dots every 0.2 s. Passing false ends the loop
    /// before it starts, and any older running copy stops at its next wake-up.
    /// </summary>
    public IEnumerator StartAutoHitEffect(bool bl)
    {
        GameDefine.isAuto = bl;
        guaji.gameObject.SetActive(bl);
        int index = 0;
        while (GameDefine.isAuto)
        {
            index++;
            // The index runs 1, 2, 3, 4 and then resets to 0, so the next pass starts again at 1
            // with no dots.
            switch (index)
            {
                case 1:
                    str = "挂机中";
                    break;
                case 2:
                    str = "挂机中.";
                    break;
                case 3:
                    str = "挂机中..";
                    break;
                case 4:
                    str = "挂机中...";
                    index = 0;
                    break;
                default:
                    break;
            }
            guajitext.text = str;
            yield return new WaitForSeconds(0.2f);
        }
    }

    List<TGopherGunForgeConfig> gunForgeList;
    int idxMin;
    public Text txtGunMultiple;
    Image downImg;
    public void SetValue()
    {
        // Shows the player's current gun value as the multiple.
        txtGunMultiple.text = GameDefine.playerSelfData.GunValue.ToString();
    }

    //点击炮台跳出切换页面
    void OnChangeHammer(GameObject listener, object eventData, params object[] args)
    {
        // A fill above zero means clone mode is running; the hammer panel is refused and a hint
        // message is shown instead.
        if (imgfill.fillAmount > 0)
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("分身状态无法进行此操作！");
            return;
        }
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.ChangeHammerUI);
    }

    /// <summary>
    /// Steps the hammer value to the next or previous forge row and asks the server for it. The
    /// label itself is updated only when ROOM_PLAYER_GUNVALUE_CHANGED comes back.
    /// </summary>
    void onBtnChangeMult(GameObject listener, object eventData, params object[] args)
    {
        if (room.Type != 2)
        {
            GamePlayer self = SingleLeon<GameMainController>.Instance.Player;
            long gunVal = self.GetPlayerGunVal(GameDefine.playerSelfData.CannoId);
            // The current value is mapped back to its forge row. If no row matches, stepping
            // starts from the first row's Id.
            TGopherGunForgeConfig forgeCfg = gunForgeList.Find(a => a.GunValue == GameDefine.playerSelfData.GunValue);
            int gunVote;
            if (ReferenceEquals(forgeCfg, null))
                gunVote = gunForgeList.First().Id;
            else
                gunVote = forgeCfg.Id;


            // Needs a forge row whose GunValue equals room.MaxGun. Together with idxMin this
            // bounds the range of Ids.
            int idxMax = gunForgeList.Find(a => a.GunValue == room.MaxGun).Id;

            Debug.Log(string.Format("onBtnChangeMult  roomMax:{0}  roomMin:{1}", room.MaxGun, room.MinGun));
            Debug.Log(string.Format("onBtnChangeMult  gunVal:{0} idMax:{1}  idMi:{2}", gunVal, idxMax, idxMin));

            // Both buttons share this handler and are told apart by the object name "btnSub".
            if (("btnSub").Equals(listener.name))
            {
                gunVote--;
            }
            else
            {
                gunVote++;
            }
            // Wraps around the ends of the range. For example, with idxMin 2 and idxMax 4:
            // pressing add at 4 gives 5, which wraps to 2; pressing sub at 2 gives 1, which wraps
            // to 4.
            if (gunVote < idxMin)
            {
                gunVote = idxMax;
            }
            else if (gunVote > idxMax)
            {
                gunVote = idxMin;
            }
            Debug.Log(string.Format("onBtnChangeMult Req Idx :{0}", gunVote)); 

            // Every Id from idxMin to idxMax must exist as a DataMap key, because the chosen Id is
            // used directly as the key.
            SingleLeon<NetWorkcCon>.Instance.SendGunValueChangeReq(TGopherGunForgeHelper.DataMap[gunVote].GunValue);
            StartCoroutine(showHammerChangeEffect());
        }
    }

    void onPlayerGunValueChanged(Msg msg)
    {
        // Reacts only when the sender is the local player's data object, so other players' changes
        // do not touch this label.
        if (ReferenceEquals(GameDefine.playerSelfData, msg.Sender))
            txtGunMultiple.text = msg["NewValue"].ToString();
    }

    /// <summary>
    /// Returns the world position of the hole whose child name equals the number, or Vector3.zero
    /// if no hole has that name.
    /// </summary>
    Vector3 GetHolePosByIndex(int index)
    {
        foreach (KeyValuePair<GameObject, Vector3> item in holePos)
        {
            if (item.Key.name == index.ToString())
            {
                return item.Key.transform.position;
            }
        }
        return Vector3.zero;
    }

    int canonId;
    /// <summary>
    /// Spawns a hammer prefab for the local player (null player) or for the given room player,
    /// picking the cannon id from the UID. The hit effect is queued 0.3 s later and the hit sound
    /// plays immediately.
    /// </summary>
    public void CreateHammer(Transform parent, bool ishigh, RoomPlayer player)
    {
        if (player == null)
        {
            canonId = Module.Playerself.CannoId;
        }
        else
        {
            canonId = GetCannoIdByUID(player.UserID);
        }
        string _path = "Hammer/hammer" + canonId;
        GameObject asset = SingInstance<ResourceManager>.Instance.LoadPrefab(_path);
        GameObject newObj = SingleLeon<ObjSpawnManager>.Instance.Spawn(asset, parent);
        if (newObj)
        {
            // The hammer sits at a fixed local offset of (180, 100) from the struck gopher.
            newObj.transform.localPosition = new Vector3(180, 100, 0);
            newObj.transform.localScale = new Vector3(1, 1, 1);
            newObj.AddComponent<global::Hammer>();
            StartCoroutine(CreateHitEffect(parent, ishigh));
        }
        SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/d_hammer_hit", false, 1);
        // Only the local player's hits outside clone mode leave a jiantou marker. Any previous
        // marker is destroyed first, so at most one exists.
        if (player == null && !GameDefine.IsClone)
        {
            if (jiantou != null)
            {
                Destroy(jiantou);
            }
            string _path1 = "Hammer/Jiantou";
            GameObject asset1 = SingInstance<ResourceManager>.Instance.LoadPrefab(_path1);
            jiantou = SingleLeon<ObjSpawnManager>.Instance.Spawn(asset1, parent);
            if (jiantou)
            {
                jiantou.transform.localPosition = new Vector3(0, 80, 0);
                jiantou.transform.localScale = new Vector3(1, 1, 1);
            }
        }

    }

    /// <summary>
    /// Waits 0.3 s so the effect follows the hammer swing, then spawns one of hit_eff1 to hit_eff5,
    /// since Random.Range with int arguments excludes the upper bound.
    /// </summary>
    IEnumerator CreateHitEffect(Transform parent, bool ishigh)
    {
        yield return new WaitForSeconds(0.3f);
        string _path1 = "Hammer/hit_eff" + UnityEngine.Random.Range(1, 6);
        GameObject asset1 = SingInstance<ResourceManager>.Instance.LoadPrefab(_path1);
        GameObject newObj1 = SingleLeon<ObjSpawnManager>.Instance.Spawn(asset1, parent);
        if (newObj1)
        {
            // High gophers get the effect at Y 180 and the rest at 155, matching the lock icon
            // offsets in CheckCloneHit.
            if (ishigh)
            {
                heigh = 180;
            }
            else
            {
                heigh = 155;
            }
            newObj1.transform.localPosition = new Vector3(0, heigh, 0);
            newObj1.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    GameObject jiantou;
    /// <summary>
    /// Maps a hole number to the sorting order for its gopher, so rows further down draw over rows
    /// further up. For example, hole 4 gives 5 and hole 9 gives 9; holes outside 1 to 10 fall to
    /// the default 0.
    /// </summary>
    int GetCanvesOrderByHoleIndex(int index)
    {
        int order = 0;
        switch (index)
        {
            case 1:
            case 2:
                order = 3;
                break;
            case 3:
            case 4:
            case 5:
                order = 5;
                break;
            case 6:
            case 7:
                order = 7;
                break;
            case 8:
            case 9:
            case 10:
                order = 9;
                break;
            default:
                break;
        }
        return order;
    }
    int enptyHole_index;
    /// <summary>
    /// Rebuilds enpty_Hole from holeManager. For example, with holes 1 to 4 where only hole 2 is
    /// taken, the map becomes {0:1, 1:3, 2:4}.
    /// </summary>
    void Check_EnptyHole()
    {
        enptyHole_index = -1;
        enpty_Hole.Clear();
        foreach (KeyValuePair<int, bool> item in holeManager)
        {
            if (item.Value == false)
            {
                enptyHole_index++;
                enpty_Hole.Add(enptyHole_index, item.Key);
            }
        }
    }

    int posindex;
    /// <summary>
    /// Picks a random free hole and marks it occupied right away, before anything is spawned.
    /// Returns -1 when every hole is taken.
    /// </summary>
    int GetPosition_Index()
    {
        Check_EnptyHole();
        if (enpty_Hole.Count > 0)
        {
            posindex = UnityEngine.Random.Range(0, enpty_Hole.Count);
            holeManager[enpty_Hole[posindex]] = true;
            return enpty_Hole[posindex];
        }
        else
        {
            return -1;
        }
    }
    /// <summary>
    /// Spawns a gopher into a random free hole. The names it sets are read later: the root is named
    /// after the server FishID (FishDestroy and OtherHit match on it), child 0 after the hole
    /// number (the death coroutines free that hole), and child 1 after the model name such as
    /// "dishuN" (auto and clone targeting parse it).
    /// </summary>
    void Createdishu(string _path, Transform parent, string fishID)
    {
        GameObject asset = SingInstance<ResourceManager>.Instance.LoadPrefab(_path);
        int _posindex = GetPosition_Index();
        // With no free hole, the spawn is skipped and the gopher is never shown.
        if (_posindex != -1)
        {
            GameObject newObj = SingleLeon<ObjSpawnManager>.Instance.Spawn(asset, parent);
            if (newObj)
            {
                // Placed 0.2 world units below the hole position, and given the sorting order for
                // its hole so overlapping rows layer correctly.
                newObj.transform.position = GetHolePosByIndex(_posindex) - new Vector3(0, 0.2f, 0);
                newObj.transform.localScale = new Vector3(1, 1, 1);
                newObj.GetComponentInChildren<MeshRenderer>().sortingOrder = GetCanvesOrderByHoleIndex(_posindex);
                newObj.name = fishID;
                newObj.transform.GetChild(0).name = _posindex.ToString();
                newObj.transform.GetChild(1).name = _path.Replace("Hammer/", string.Empty);
                newObj.AddComponent<GopherItem>();
                StartCoroutine(GopherGetIn(newObj));
            }
        }
    }

    /// <summary>
    /// Plays a random spawn sound (d_spawn1 to d_spawn6) and the spawn animation, then switches to
    /// the looping idle animation after 0.4 s.
    /// </summary>
    IEnumerator GopherGetIn(GameObject newObj)
    {
        SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/d_spawn" + UnityEngine.Random.Range(1, 7), false, 1);
        PlayAnimation(newObj, "spawn", false);
        yield return new WaitForSeconds(0.4f);
        PlayAnimation(newObj, "idle", true);

    }

    /// <summary>
    /// Clones the GopherItem template once per slot and caches its bg button, icon, name text and
    /// Kuang child. Because item is declared inside the loop, each click handler keeps its own
    /// clone.
    /// </summary>
    void InitGopherBtn()
    {
        for (int i = 0; i < gamebtn.Length; i++)
        {
            GameObject item = Instantiate(GopherItem) as GameObject;
            item.transform.SetParent(GopherList.transform);
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.gameObject.name = "GopherItem" + i;
            gamebtn[i] = item.transform.Find("bg").gameObject;
            gamebtn[i].name = "bg" + i;
            gamebtn[i].GetComponent<Button>().onClick.AddListener(() =>
            {
                // On click, the name of the third child is sent as the hit key. When that child is
                // still the one named "Kuang", nothing is sent.
                string keys = item.transform.GetChild(2).gameObject.name;
                if (keys != "Kuang")
                {
                    int id = int.Parse(item.name.Replace("GopherItem", string.Empty));
                    SingleLeon<NetWorkcCon>.Instance.SendGopherHit(keys, 0, 0, 0);
                }
            });
            icons[i] = item.transform.Find("Icon").GetComponent<Image>();
            icons[i].gameObject.name = "icon" + i;
            g_name[i] = item.transform.Find("txtCount (1)").GetComponent<Text>();
            Kuang[i] = item.transform.Find("Kuang").gameObject;
            hole[i] = item.gameObject;
            item.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Tints blue every icon whose object is active.
    /// </summary>
    void CheckHaveGopter()
    {
        for (int i = 0; i < icons.Length; i++)
        {
            if (icons[i].gameObject.activeSelf)
            {
                icons[i].color = Color.blue;
            }
        }
    }

    /// <summary>
    /// Rebuilds enptyHole with 1-based keys over the inactive icons. For example, if icons 0 and 2
    /// are inactive, the map is {1: icon0, 2: icon2}.
    /// </summary>
    void CheckEnptyHole()
    {
        enptyHole_index = 0;
        enptyHole.Clear();
        for (int i = 0; i < icons.Length; i++)
        {
            if (icons[i].gameObject.activeSelf == false)
            {
                enptyHole_index++;
                enptyHole.Add(enptyHole_index, icons[i]);
            }
        }
    }
    void CancelFrozen()
    {
        // GameDefine.Isthaw being false is the signal to end the freeze. Setting it to true here
        // means the end sound and the return to idle happen once per signal.
        if (GameDefine.Isthaw == false)
        {
            SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/d_frozen_end", false, 1);
            GameDefine.Isthaw = true;
            FrozenEffect(false);
        }
    }

    /// <summary>
    /// Runs every frame in a fixed order: end a freeze if signalled, then clone-mode bookkeeping,
    /// then auto-hit targeting.
    /// </summary>
    void Update()
    {

        CancelFrozen();
        IsClone();
        IsAuto();
    }

    void IsClone()
    {
        // Clone targeting starts only once per clone session: the flag is on, it has not started
        // yet and the clone fill is still above zero. Starting it cancels auto mode and fills both
        // target slots.
        if (GameDefine.IsClone == true && IsStartClone == false && imgfill.fillAmount > 0)
        {

            if (jiantou != null)
            {
                Destroy(jiantou);
            }
            IsStartClone = true;
            CancelAllAuto();
            CheckCloneHit(null, null);
        }
        else if (GameDefine.IsClone == false)
        {
            // While the clone flag is off, CancelAllClone runs every frame, so it must stay
            // harmless to repeat.
            CancelAllClone();
        }
    }

    void IsAuto()
    {
        // While auto mode is on, a target is re-picked every frame.
        if (GameDefine.isAuto == true)
        {
            CheckAutoHit();
        }
    }

    /// <summary>
    /// Plays the base ice effect, then the freeze sound, and switches every spawned gopher to the
    /// frozen pose.
    /// </summary>
    public override void playIceEffect(float time)
    {
        base.playIceEffect(time);
        SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/d_frozen_progress", false, 1);
        FrozenEffect(true);
    }

    /// <summary>
    /// Shows or hides the frost overlay. Every spawned gopher gets the one-shot "frozen" animation
    /// on freeze, or the looping "idle" animation on thaw.
    /// </summary>
    void FrozenEffect(bool bl)
    {
        frozenEff.gameObject.SetActive(bl);
        if (bl)
        {
            for (int i = 0; i < mGopherSpwan.transform.childCount; i++)
            {
                PlayAnimation(mGopherSpwan.transform.GetChild(i).gameObject, "frozen", false);
            }
        }
        else
        {
            for (int i = 0; i < mGopherSpwan.transform.childCount; i++)
            {
                PlayAnimation(mGopherSpwan.transform.GetChild(i).gameObject, "idle", true);
            }
        }
    }
    /// <summary>
    /// Resets the Spine skeleton to its setup pose, sets looping, then changes the animation by
    /// assigning AnimationName on the first SkeletonAnimation under the object.
    /// </summary>
    public void PlayAnimation(GameObject dishu, string ClipName, bool loop)
    {
        SkeletonAnimation obj = dishu.GetComponentInChildren<SkeletonAnimation>();
        obj.skeleton.SetSlotsToSetupPose();
        obj.loop = loop;
        var VV = dishu.GetComponentInChildren<SkeletonAnimation>();
        VV.AnimationName = ClipName;
        VV.DOPlay();
    }

    /// <summary>
    /// Looks up the player's cannon id in the room player list. An unknown UID falls back to 1.
    /// </summary>
    public int GetCannoIdByUID(int uid)
    {
        for (int i = 0; i < Module.RoomPlayerList.Count; i++)
        {
            if (uid == Module.RoomPlayerList[i].UserID)
            {
                return Module.RoomPlayerList[i].CannoId;
            }
        }
        return 1;
    }

    void OnGUI()
    {


    }

    #region 点击打地鼠
    /// <summary>
    /// Draws a random number from the free-icon count for GetPosition, or returns -1 when every
    /// icon is active.
    /// </summary>
    int GetPositionIndex()
    {
        CheckEnptyHole();
        if (enptyHole.Count > 0)
        {
            posindex = UnityEngine.Random.Range(0, enptyHole.Count + 1);
            return posindex;
        }
        else
        {
            return -1;
        }
    }

    int pos;
    /// <summary>
    /// Returns the free icon whose key equals the drawn number and stores its slot number, parsed
    /// from the "iconN" name, in pos. When nothing is free or nothing matches, pos becomes -1 and
    /// the result is null.
    /// </summary>
    UnityEngine.UI.Image GetPosition()
    {
        int enptyIndex = GetPositionIndex();
        if (enptyIndex == -1)
        {
            pos = -1;
            return null;
        }
        foreach (KeyValuePair<int, Image> item in enptyHole)
        {
            if (item.Key == enptyIndex)
            {
                pos = int.Parse(item.Value.gameObject.name.Replace("icon", string.Empty));
                return item.Value;
            }
        }
        pos = -1;
        return null;
    }
    #endregion
    /// <summary>
    /// Runs the base handling, then looks up the TGopher config row whose Id equals the fish's
    /// ConfigID and spawns its model under "Hammer/", named with the server FishID.
    /// </summary>
    public override void fishCreate(Msg msg)
    {
        base.fishCreate(msg);
        ObjDemo fish = msg["Fish"] as ObjDemo;
        Createdishu("Hammer/" + TGopherHelper.DataMap.Values.ToList().Find(p => p.Id == fish.ConfigID).Model, mGopherSpwan.transform, fish.FishID.ToString());
    }


    /// <summary>
    /// Finds the spawned gopher whose root name equals the hit fish's FishID and plays another
    /// player's hit animation on it. A null fish is ignored.
    /// </summary>
    public void OtherHit(Msg msg)
    {
        RoomPlayer player = msg["player"] as RoomPlayer;
        ObjDemo fish = msg["fish"] as ObjDemo;
        for (int i = 0; i < mGopherSpwan.transform.childCount; i++)
        {
            GameObject obj = mGopherSpwan.transform.GetChild(i).gameObject;
            if (fish != null)
            {
                if (obj.name == fish.FishID.ToString())
                {
                    GopherItem gopherItem = obj.GetComponent<GopherItem>();
                    gopherItem.HitAnimation(player);
                }
            }
        }
    }
    /// <summary>
    /// Takes the "dishuN" model child and records its root object under N. A number already present
    /// is left unchanged.
    /// </summary>
    public void AddStrongGopher(GameObject obj)
    {
        if (obj.name.StartsWith("dishu"))
        {
            int id = int.Parse(obj.name.Replace("dishu", string.Empty));
            if (!AutoStrongGopherList.ContainsKey(id))
            {
                AutoStrongGopherList.Add(id, obj.transform.parent.gameObject);
            }
        }
    }
    /// <summary>
    /// Reverse lookup in ActiveGopherList: returns the key holding this object, or -1.
    /// </summary>
    int GetSameKey(GameObject obj)
    {
        foreach (KeyValuePair<int, GameObject> item in ActiveGopherList)
        {
            if (item.Value == obj)
            {
                return item.Key;
            }
        }
        return -1;
    }

    /// <summary>
    /// Retries clone targeting 0.2 s later, but only if clone mode is still running by then. The
    /// slot that is still held is passed in so only the empty one is re-picked.
    /// </summary>
    IEnumerator WaitTOChect(GameObject a, GameObject b)
    {
        yield return new WaitForSeconds(0.2f);
        if (IsStartClone && imgfill.fillAmount > 0)
        {
            CheckCloneHit(a, b);
        }

    }

    /// <summary>
    /// Retries auto targeting after 0.7 s if auto mode is still on.
    /// </summary>
    IEnumerator WaitTOAuto()
    {
        yield return new WaitForSeconds(0.7f);
        if (GameDefine.isAuto)
        {
            CheckAutoHit();
        }
    }

    /// <summary>
    /// Picks the auto-hit target: collects living gophers keyed by their "dishuN" number (the first
    /// one seen for each number wins), orders them so the highest number comes first, drops strong
    /// gophers when others remain, and arms that gopher's MouseEventTrigger for auto hitting. With
    /// no usable target it schedules a retry.
    /// </summary>
    public void CheckAutoHit()
    {
        AutoActiveGopherList.Clear();
        for (int i = 0; i < mGopherSpwan.transform.childCount; i++)
        {
            GameObject obj = mGopherSpwan.transform.GetChild(i).gameObject;
            GopherItem item = obj.GetComponent<GopherItem>();
            if (item.isLife)
            {
                string id = obj.transform.GetChild(1).gameObject.name;
                if (id.StartsWith("dishu"))
                {
                    int ID = int.Parse(id.Replace("dishu", string.Empty));
                    if (!AutoActiveGopherList.ContainsKey(ID))
                    {
                        AutoActiveGopherList.Add(ID, obj);
                    }
                }
            }
        }
        // Rebuilt in descending key order so that First() below returns the highest-numbered
        // gopher.
        AutoActiveGopherList = AutoActiveGopherList.OrderByDescending(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
        if (AutoActiveGopherList.Count == 0)
        {
            StartCoroutine(WaitTOAuto());
            return;
        }
        // Strong gophers are skipped only when more active gophers exist than strong ones. For
        // example, active {11, 10, 3} with strong {11} targets 10. Active {11} with strong {11}
        // clears the strong list and targets 11.
        if (AutoActiveGopherList.Count > AutoStrongGopherList.Count && AutoStrongGopherList.Count > 0)
        {
            foreach (var item in AutoStrongGopherList)
            {
                if (AutoActiveGopherList.ContainsValue(item.Value))
                {
                    AutoActiveGopherList.Remove(item.Key);
                }
            }
        }
        else
        {
            AutoStrongGopherList.Clear();
        }
        AutohitObj = AutoActiveGopherList.First().Value;
        if (AutohitObj.GetComponent<GopherItem>().isLife == false)
        {
            StartCoroutine(WaitTOAuto());
            return;
        }
        AutoHitID = AutohitObj.name;
        MouseEventTrigger autoMouserEvent = AutohitObj.GetComponentInChildren<MouseEventTrigger>();
        if (autoMouserEvent == null)
        {
            StartCoroutine(WaitTOAuto());
            return;
        }
        autoMouserEvent.SetAutoHit(true);


    }

    GameObject FirstHit;
    GameObject SecondHit;
    GameObject AutohitObj;
    /// <summary>
    /// Fills the two clone target slots. A null first re-picks FirstHit, excluding the current
    /// SecondHit; a null second re-picks SecondHit, excluding FirstHit. Both null (the start from
    /// IsClone) fills both, taking the two highest-numbered living gophers. Any early return
    /// abandons the rest of the call and schedules a retry with the slot that is still held.
    /// </summary>
    public void CheckCloneHit(GameObject first, GameObject second)
    {
        ActiveGopherList.Clear();
        for (int i = 0; i < mGopherSpwan.transform.childCount; i++)
        {
            GameObject obj = mGopherSpwan.transform.GetChild(i).gameObject;
            GopherItem item = obj.GetComponent<GopherItem>();
            if (item.isLife)
            {
                string id = obj.transform.GetChild(1).gameObject.name;
                if (id.StartsWith("dishu"))
                {
                    int ID = int.Parse(id.Replace("dishu", string.Empty));
                    if (!ActiveGopherList.ContainsKey(ID))
                    {
                        ActiveGopherList.Add(ID, obj);
                    }
                }
            }
        }
        ActiveGopherList = ActiveGopherList.OrderByDescending(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
        if (first == null)
        {
            int c = GetSameKey(SecondHit);
            if (c != -1)
            {
                ActiveGopherList.Remove(c);
            }
            if (ActiveGopherList.Count == 0)
            {
                StartCoroutine(WaitTOChect(null, SecondHit));
                return;
            }
            FirstHit = ActiveGopherList.First().Value;
            if (FirstHit.GetComponent<GopherItem>().isLife == false)
            {
                StartCoroutine(WaitTOChect(null, SecondHit));
                return;
            }
            // A gopher that already carries a lock icon is not locked twice.
            if (FirstHit.transform.Find("imgLock") != null)
            {
                StartCoroutine(WaitTOChect(null, SecondHit));
                return;
            }

            FirstID = FirstHit.name;
            // The lock is cloned from this panel's own imgLock child and parented to the target.
            // It is kept in imgLock so CancelAllClone can destroy it.
            imgLock = Instantiate(transform.Find("imgLock").gameObject) as GameObject;
            imgLock.transform.SetParent(FirstHit.transform);
            // dishu10 and dishu11 get the lock at Y 180 and all others at 155, the same split used
            // for hit effects.
            if (FirstHit.transform.GetChild(1).name == "dishu10" || FirstHit.transform.GetChild(1).name == "dishu11")
            {
                height1 = 180;
            }
            else
            {
                height1 = 155;
            }
            imgLock.transform.localScale = Vector3.one;
            imgLock.transform.localPosition = new Vector3(0, height1, 0);
            imgLock.name = "imgLock";

            // From() makes the lock shrink from twice its size down to normal over 1 s.
            imgLock.transform.DOScale(Vector3.one * 2, 1).From().SetAutoKill(false).SetEase(Ease.Linear);
            imgLock.gameObject.SetActive(true);
            MouseEventTrigger firstHitEent = FirstHit.GetComponentInChildren<MouseEventTrigger>();
            firstHitEent.SetCloneHit(true);
        }


        if (second == null)
        {
            int c = GetSameKey(FirstHit);
            if (c != -1)
            {
                ActiveGopherList.Remove(c);
            }
            if (ActiveGopherList.Count == 0)
            {
                StartCoroutine(WaitTOChect(FirstHit, null));
                return;
            }
            SecondHit = ActiveGopherList.First().Value;
            if (SecondHit.GetComponent<GopherItem>().isLife == false)
            {
                StartCoroutine(WaitTOChect(FirstHit, null));
                return;
            }
            if (SecondHit.transform.Find("imgLock") != null)
            {
                StartCoroutine(WaitTOChect(FirstHit, null));
                return;
            }

            SecondID = SecondHit.name;
            imgLock2 = Instantiate(transform.Find("imgLock").gameObject) as GameObject;
            imgLock2.transform.SetParent(SecondHit.transform);
            imgLock2.transform.localScale = Vector3.one;
            if (SecondHit.transform.GetChild(1).name == "dishu10" || SecondHit.transform.GetChild(1).name == "dishu11")
            {
                height2 = 180;
            }
            else
            {
                height2 = 155;
            }
            imgLock2.transform.localPosition = new Vector3(0, height2, 0);
            imgLock2.name = "imgLock";
            imgLock2.transform.DOScale(Vector3.one * 2, 1).From().SetAutoKill(false).SetEase(Ease.Linear);
            imgLock2.gameObject.SetActive(true);
            MouseEventTrigger secondHitEevnt = SecondHit.GetComponentInChildren<MouseEventTrigger>();
            secondHitEevnt.SetCloneHit(true);
        }
    }

    /// <summary>
    /// Moves the second clone slot to the given gopher while clone mode is running. It removes the
    /// old lock and clone flag, then locks and flags the new target. Nothing happens while
    /// SecondHit is empty.
    /// </summary>
    public void SetHandLock(GameObject obj)
    {
        if (SecondHit != null)
        {

            if (imgfill.fillAmount > 0)
            {
                GameObject imgLock;
                if (SecondHit.transform.Find("imgLock") != null)
                {
                    Destroy(SecondHit.transform.Find("imgLock").gameObject);
                }
                MouseEventTrigger secondHitEevnt = SecondHit.GetComponentInChildren<MouseEventTrigger>();
                secondHitEevnt.SetCloneHit(false);
                SecondHit = obj;
                SecondID = SecondHit.name;
                imgLock2 = Instantiate(transform.Find("imgLock").gameObject) as GameObject;
                imgLock2.transform.SetParent(SecondHit.transform);
                imgLock2.transform.localScale = Vector3.one;
                if (SecondHit.transform.GetChild(1).name == "dishu10" || SecondHit.transform.GetChild(1).name == "dishu11")
                {
                    height2 = 180;
                }
                else
                {
                    height2 = 155;
                }
                imgLock2.transform.localPosition = new Vector3(0, height2, 0);
                imgLock2.name = "imgLock";
                imgLock2.transform.DOScale(Vector3.one * 2, 1).From().SetAutoKill(false).SetEase(Ease.Linear);
                imgLock2.gameObject.SetActive(true);
                MouseEventTrigger secondHitEevnt1 = SecondHit.GetComponentInChildren<MouseEventTrigger>();
                secondHitEevnt1.SetCloneHit(true);
            }
        }
    }

    /// <summary>
    /// Called with the destroyed gopher's root name, which is its FishID. A dead current target has
    /// only its own slot re-picked. Any other death refills both slots if either one is empty.
    /// </summary>
    void ChangeHitGopher(string id)
    {
        if (IsStartClone && imgfill.fillAmount > 0)
        {
            if (id == FirstID)
            {
                CheckCloneHit(null, SecondHit);
            }
            else if (id == SecondID)
            {
                CheckCloneHit(FirstHit, null);
            }
            else if (FirstHit == null || SecondHit == null)
            {
                CheckCloneHit(FirstHit, SecondHit);
            }
        }
    }

    int autoSession;
    /// <summary>
    /// Starts auto mode and its stop timer. Incrementing autoSession makes timer coroutines from
    /// earlier starts ignore their own stop check.
    /// </summary>
    public void CloseAuto()
    {
        autoSession++;
        StartCoroutine(StartAutoHitEffect(true));
        // hookuiType 0 stops auto mode after a time limit; any other value stops it after a gold
        // target.
        if (GameDefine.hookuiType == 0)
        {
            StartCoroutine(CloseAuto1());
        }
        else
        {
            StartCoroutine(CloseAuto2());
        }
    }

    IEnumerator CloseAuto1()
    {
        int session = autoSession;
        // autoTime is in hours, and the cast truncates the seconds. For example, 0.5 gives 1800 s.
        int sec = (int)(GameDefine.autoTime * 60 * 60);
        yield return new WaitForSeconds(sec);
        if (GameDefine.isAuto && session == autoSession)
        {
            CancelAllAuto();
        }
    }

    /// <summary>
    /// Records the currency at start and checks every 2 s. For example, starting at 10000 with
    /// autoGold 5000, auto mode stops once the currency reaches 15000 or more.
    /// </summary>
    IEnumerator CloseAuto2()
    {
        int session = autoSession;
        var oldcurrency = SingleLeon<GameMainController>.Instance.Player.Currency;
        while (GameDefine.isAuto && session == autoSession)
        {
            yield return new WaitForSeconds(2);
            if (SingleLeon<GameMainController>.Instance.Player.Currency >= oldcurrency + GameDefine.autoGold)
            {
                CancelAllAuto();
            }
        }
    }

    /// <summary>
    /// Removes the destroyed gopher. No player means it left unhit and plays the disappear
    /// animation; a player means a kill and plays the die animation. Clone targets and the strong
    /// list are updated before the base handler runs.
    /// </summary>
    public override void FishDestroy(Msg msg)
    {
        ObjDemo fish = msg["Fish"] as ObjDemo;
        RoomPlayer player = msg["Player"] as RoomPlayer;
        for (int i = 0; i < mGopherSpwan.transform.childCount; i++)
        {
            GameObject obj = mGopherSpwan.transform.GetChild(i).gameObject;
            if (obj.name == fish.FishID.ToString())
            {
                if (ReferenceEquals(player, null))
                {
                    StartCoroutine(GopherDeath(obj));
                }
                else
                {
                    StartCoroutine(HitToDeath(obj));
                }
                ChangeHitGopher(obj.name);
                DeathStrongGopher(obj);
            }
        }
        base.FishDestroy(msg);
    }

    /// <summary>
    /// Reverse lookup in AutoStrongGopherList: returns the key holding this object, or -1.
    /// </summary>
    int GetKey(GameObject obj)
    {
        foreach (KeyValuePair<int, GameObject> item in AutoStrongGopherList)
        {
            if (item.Value == obj)
            {
                return item.Key;
            }
        }
        return -1;
    }
    /// <summary>
    /// Drops a dead gopher from the strong list so auto mode stops treating it as strong.
    /// </summary>
    void DeathStrongGopher(GameObject obj)
    {
        if (AutoStrongGopherList.ContainsValue(obj))
        {
            int key = GetKey(obj);
            if (key != -1)
            {
                AutoStrongGopherList.Remove(key);
            }
        }
    }

    Transform img;
    /// <summary>
    /// Removes a lock icon from the gopher, if it has one, and clears its clone flag.
    /// </summary>
    void HideShow(GameObject obj)
    {
        img = obj.transform.Find("imgLock");
        if (img != null)
        {
            Destroy(img.gameObject);
            MouseEventTrigger cloneHit = obj.GetComponentInChildren<MouseEventTrigger>();
            cloneHit.SetCloneHit(false);
        }
    }

    /// <summary>
    /// Disarms auto hitting on this gopher's trigger, but only while auto mode is on.
    /// </summary>
    void CancelAuto(GameObject obj)
    {
        if (GameDefine.isAuto)
        {
            MouseEventTrigger autoHit = obj.GetComponentInChildren<MouseEventTrigger>();
            autoHit.SetAutoHit(false);
        }
    }

    /// <summary>
    /// Ends auto mode: the effect coroutine clears GameDefine.isAuto and hides the banner straight
    /// away. The current target's trigger is also disarmed.
    /// </summary>
    public void CancelAllAuto()
    {
        StartCoroutine(StartAutoHitEffect(false));
        if (AutohitObj != null)
        {
            MouseEventTrigger autoHit = AutohitObj.GetComponentInChildren<MouseEventTrigger>();
            autoHit.SetAutoHit(false);
            AutohitObj = null;
        }
    }

    GameObject imgLock;
    GameObject imgLock2;
    /// <summary>
    /// Clears the clone flag and state, destroys both lock icons and removes the clone flag from
    /// both target slots.
    /// </summary>
    public void CancelAllClone()
    {
        GameDefine.IsClone = false;
        IsStartClone = false;
        if (imgLock != null)
        {
            Destroy(imgLock);

        }
        if (imgLock2 != null)
        {
            Destroy(imgLock2);

        }
        if (FirstHit != null)
        {
            MouseEventTrigger cloneHit = FirstHit.GetComponentInChildren<MouseEventTrigger>();
            cloneHit.SetCloneHit(false);

        }
        if (SecondHit != null)
        {
            MouseEventTrigger cloneHit = SecondHit.GetComponentInChildren<MouseEventTrigger>();
            cloneHit.SetCloneHit(false);

        }
        FirstHit = null;
        SecondHit = null;
    }
    /// <summary>
    /// Plays the disappear sound for dishu10 and dishu11, and the disappear animation for all. The
    /// hole stays marked occupied for the 1 s animation and is freed, using the number in child 0's
    /// name, just before the object is destroyed.
    /// </summary>
    IEnumerator GopherDeath(GameObject obj)
    {
        CancelAuto(obj);
        HideShow(obj);
        obj.GetComponent<GopherItem>().isLife = false;
        if (obj.transform.GetChild(1).name == "dishu10")
        {
            SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/d_disappear1", false, 1);
        }
        else if (obj.transform.GetChild(1).name == "dishu11")
        {
            SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/d_disappear2", false, 1);
        }
        PlayAnimation(obj, "disappear", false);
        yield return new WaitForSeconds(1);
        holeManager[int.Parse(obj.transform.GetChild(0).name)] = false;
        Destroy(obj);
    }

    /// <summary>
    /// Same clean-up as GopherDeath, but the gopher's Button and MouseEventTrigger are disabled
    /// first so it cannot be hit again while the 1 s die animation plays.
    /// </summary>
    IEnumerator HitToDeath(GameObject obj)
    {
        HideShow(obj);
        CancelAuto(obj);
        obj.GetComponentInChildren<Button>().enabled = false;
        obj.GetComponentInChildren<MouseEventTrigger>().enabled = false;
        deathPos = obj.transform.localPosition + new Vector3(0, 200, 0);
        obj.GetComponent<GopherItem>().isLife = false;
        PlayAnimation(obj, "die", false);
        yield return new WaitForSeconds(1);
        holeManager[int.Parse(obj.transform.GetChild(0).name)] = false;
        Destroy(obj);
    }
    /// <summary>
    /// Registers the room message handlers and button clicks, collects the red dots (all hidden at
    /// first), refreshes both slide-out buttons and asks for the boss's next appearance time. Every
    /// listener here has a matching RemoveListener in OnRelease.
    /// </summary>
    protected override void OnStart()
    {
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_TREASURE_GAME_ENTER", enterTreasureGame);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_FISH_WHEEL1", slotMachineFish);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_FISH_WHEEL2", showFishWheel2);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BONUS_POOL_CHANGED", onBonusPoolChanged);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_UNLOCKGUN_CHANGED", onPlayerUnLockGunChanged);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_REMOVE_FISH", fishRemove);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_DIAMOND_CHANGED", diamondChange);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_REDDOT_FORGE_REFRESH", onCheckForgeRedDot);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BOSS_CREATE", bossCreate);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BOSS_CREATE_GOLD", bossCreateGold);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BOSS_DESTROY", bossDestroy);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BOSS_KILL_NTF", bossKill);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_PLAYER_LASER_ENERGY_CHANGE", resetLaserButton);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_TRY_USE_LASER_SUCCESS", onTryUseLaserSuccess);
        // ROOM_PLAYER_GUNVALUE_CHANGED has two handlers: this one refreshes the laser button, and
        // the one added in OnAwake updates the multiple label.
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_PLAYER_GUNVALUE_CHANGED", resetLaserButton);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BOSS_APPEARD_NTF", bossAppeard);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ONOTHERHIT_SHOW", OtherHit);

        EventListener.Get(BtnTideTest).SetEventHandle(TouchTypeController.OnClick, onTideTest);

        EventListener.Get(BtnLaserGun).SetEventHandle(TouchTypeController.OnClick, onBtnLaserGun);

        // ToDictionary throws on duplicate keys, so tagged red-dot names must differ after their
        // first seven characters and be at least seven characters long.
        redDotDic = GameObject.FindGameObjectsWithTag("fishingRedDot").ToDictionary(key => key.name.Substring(7), value => value.transform);
        redDotDic.ToList().ForEach(p => p.Value.gameObject.SetActive(false));
        SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>().CheckGunForgeCondition();

        refBtnUnlock();

        refBtnFreeDraw();

        base.OnStart();

        SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>().CheckFishingGuide(2);

        Module.SendBossNextAppearTimeReq();
        // Lifts this panel's canvas to sorting order 12.
        gameObject.GetComponent<Canvas>().sortingOrder = 12;
    }

    protected override void OnUpdate(float deltaTime)
    {
    }

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_TREASURE_GAME_ENTER", enterTreasureGame);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_FISH_WHEEL1", slotMachineFish);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_FISH_WHEEL2", showFishWheel2);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BONUS_POOL_CHANGED", onBonusPoolChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_UNLOCKGUN_CHANGED", onPlayerUnLockGunChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_REMOVE_FISH", fishRemove);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_DIAMOND_CHANGED", diamondChange);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_REDDOT_FORGE_REFRESH", onCheckForgeRedDot);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BOSS_CREATE", bossCreate);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BOSS_CREATE_GOLD", bossCreateGold);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BOSS_DESTROY", bossDestroy);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BOSS_KILL_NTF", bossKill);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BOSS_APPEARD_NTF", bossAppeard);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_PLAYER_LASER_ENERGY_CHANGE", resetLaserButton);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_TRY_USE_LASER_SUCCESS", onTryUseLaserSuccess);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_PLAYER_GUNVALUE_CHANGED", resetLaserButton);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_PLAYER_GUNVALUE_CHANGED", onPlayerGunValueChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ONOTHERHIT_SHOW", OtherHit);

        base.OnRelease();
    }

    /// <summary>
    /// Runs the base click handling first, then dispatches on the clicked object's name. Names that
    /// are not listed do nothing extra.
    /// </summary>
    protected override void OnFishingBtnClick(GameObject listener, object eventData, params object[] args)
    {
        base.OnFishingBtnClick(listener, eventData, args);

        string tag = listener.name;
        switch (tag)
        {
            case "btnUnlock":
                sendUnLock();
                break;
            case "btnExpandUnlock":
                playBtnUnlock();
                break;
            case "btnFreeDraw":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.FishFreeDrawUI);
                break;
            case "btnChouHuaFei":
                playBtnFreeDraw();
                break;
            case "btnReward":
                break;
            case "btnBomb":
            case "btnChoose":
                onBtnBomb();
                break;
            case "btnSportsCenter":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.ArenaUI, 1);
                break;
            case "btnMinigame":
                break;
            case "btnItem_1_6":
            case "btnItem_1_7":
            case "btnItem_1_8":
            case "btnItem_1_9":
                // Item buttons 6 to 9 also toggle the bomb slide-out before the item itself is
                // used.
                onBtnBomb();
                OnClickItem(listener, tag);

                break;
            case "btnItem_1_auto":
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.HookUI);
                break;
            default:
                break;
        }
    }

    #region 按钮回调
    void slotMachine(int multiple, long deltaCurrency, RoomPlayer player, int configId)
    {

    }

    /// <summary>
    /// Shows the turntable reward. The local player gets the full turntable at the centre; other
    /// players get a smaller one next to their seat. When the turntable finishes, gold and the bomb
    /// effect are created, and DequeueBombItem is passed on so the next queued reward starts after
    /// this one.
    /// </summary>
    void fishWheelTwo(int configId, int multiple, int degree, long deltaCurrency, RoomPlayer player)
    {
        string prefabPath = string.Empty;
        Vector3 offsetPos = Vector3.zero;
        TGopherConfig fishData = TGopherHelper.GetRow(configId);
        if (player.IsPlayerself())
        {
            prefabPath = "UISpawnitem/lotteryTurntable";
            offsetPos = Vector3.zero;
            // multiple times degree, divided by 10000 and truncated. For example, 50 × 3000 =
            // 150000, which gives 15.
            int tmpMultiple = multiple * degree;
            tmpMultiple = (int)(tmpMultiple * 1.0f / 10000f);
            GameObject asset = SingInstance<ResourceManager>.Instance.LoadPrefab(prefabPath);
            Transform newObj = GameObject.Instantiate(asset).transform;
            newObj.SetParent(TopT, false);
            newObj.localPosition = offsetPos;
            newObj.GetComponent<Lotteryrodetable>().SetParameters(configId, multiple, degree, deltaCurrency, () =>
            {
                CreateImageGold(player, tmpMultiple, Vector3.zero, deltaCurrency, DequeueBombItem);
                CreateBomb(player, (EnumFishEffect)fishData.GoldWheel, deltaCurrency);
            }, player);
        }
        else
        {
            prefabPath = "UISpawnitem/lotteryTurntable_Other";
            offsetPos = RoomPlayers.GetSiteCtrlBySiteId(player.GetClientSeat()).rotateT.position;
            offsetPos = TopT.transform.InverseTransformPoint(offsetPos);
            // Seats above 1 place the turntable 360 units below the seat's rotate point; seats 0
            // and 1 place it 360 units above.
            if (player.GetClientSeat() > 1)
                offsetPos -= Vector3.up * 360;
            else
                offsetPos += Vector3.up * 360;

            int tmpMultiple = multiple * degree;
            tmpMultiple = (int)(tmpMultiple * 1.0f / 10000f);

            GameObject asset = SingInstance<ResourceManager>.Instance.LoadPrefab(prefabPath);
            Transform newObj = GameObject.Instantiate(asset).transform;
            newObj.SetParent(TopT, false);
            newObj.localPosition = offsetPos;
            newObj.GetComponent<LotteryrodeOther>().SetParameters(configId, multiple, degree, deltaCurrency, () =>
            {
                CreateImageGold(player, tmpMultiple, Vector3.zero, deltaCurrency, DequeueBombItem);
                CreateBomb(player, (EnumFishEffect)fishData.GoldWheel, deltaCurrency);
            }, player);
        }
    }
    /// <summary>
    /// Shows the free draw as ready once the bonus fish count reaches BonusNeedFishCount; otherwise
    /// it shows progress. For example, needing 100 with 40 caught gives fill 0.4 and "40/100". The
    /// button is opened if it is closed, and isDrawAchieve records whether it is ready.
    /// </summary>
    void refBtnFreeDraw()
    {
        bool bl = FishGlobal.BonusNeedFishCount <= GameDefineModule.BonusCountFish;
        ImgFreeDraw.gameObject.SetActive(bl);
        UnFreeDraw.gameObject.SetActive(!bl);
        TxtPoolGold.text = GameDefineModule.BonusPoolGold.ToString();
        if (!bl)
        {
            int fishNum = Mathf.Min(GameDefineModule.BonusCountFish, FishGlobal.BonusNeedFishCount);
            ImgSliderFishCount.fillAmount = ((fishNum * 1.0f) / FishGlobal.BonusNeedFishCount);
            TxtFishCount.text = string.Format("{0}/{1}", fishNum, FishGlobal.BonusNeedFishCount);
        }
        if (!isOpenBtnFreeDraw)
        {
            playBtnFreeDraw();
        }
        isDrawAchieve = bl;
    }

    /// <summary>
    /// Updates the forge unlock area from the player's UnLockGun. The player's value must match a
    /// forge row. The next level is the row with Id one higher, and the area is hidden once the
    /// last row is reached.
    /// </summary>
    void refBtnUnlock()
    {
        nextForgeData = allForgeDataList.Last();

        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        TGopherGunForgeConfig curForgeData = allForgeDataList.Find(a => a.GunValue == player.UnLockGun);

        if (curForgeData.Id >= nextForgeData.Id)
        {
            RectGunForge.gameObject.SetActive(false);
        }
        else
        {
            RectGunForge.gameObject.SetActive(true);

            nextForgeData = allForgeDataList.Find(a => a.Id == curForgeData.Id + 1);

            // When UpgradeJudge is 1, the next level cannot be bought with diamonds, so the
            // diamond conditions are hidden and the icons are made non-interactable. When it is 0,
            // diamond progress is shown.
            ImgUnLockLine.gameObject.SetActive(0 == nextForgeData.UpgradeJudge);
            if (nextForgeData.UpgradeJudge == 1)
            {
                Undercondition.gameObject.SetActive(false);
                Dercondition.gameObject.SetActive(false);
                ImgForgeIcon.interactable = false;
                ImgForgeFont.interactable = false;
            }
            else
            {
                Undercondition.gameObject.SetActive(nextForgeData.DiamondNeed > player.Diamond);
                Dercondition.gameObject.SetActive(nextForgeData.DiamondNeed <= player.Diamond);

                if (nextForgeData.DiamondNeed > player.Diamond)
                {
                    // For example, 30 diamonds against a need of 120 gives fill 0.25 and "30/120".
                    ImgSliderFill.fillAmount = (player.Diamond * 1.0f) / nextForgeData.DiamondNeed;
                    TxtNeedCount.text = string.Format("{0}/{1}", SingleLeon<GameMainController>.Instance.Player.Diamond, nextForgeData.DiamondNeed);
                }
                else
                {
                    TxtGiveGoldCount.text = nextForgeData.CoinGet.ToString();
                }
                ImgForgeIcon.interactable = true;
                ImgForgeFont.interactable = true;
                if (!isOpenBtnUnlock)
                {
                    playBtnUnlock();
                }

            }
            TxtUnLockGun.text = nextForgeData.GunValue.ToString();
        }

        // True only when a next level exists, that level can be bought with diamonds, and the
        // player has enough diamonds.
        isUnlockAchieve = curForgeData.Id < nextForgeData.Id
            && nextForgeData.UpgradeJudge != 1
            && !(nextForgeData.DiamondNeed > player.Diamond);
    }

    /// <summary>
    /// Flips the open state. Opening plays the tween forward. Closing cancels any pending
    /// auto-close, hides the particle and plays the tween backward.
    /// </summary>
    void playBtnUnlock()
    {
        isOpenBtnUnlock = !isOpenBtnUnlock;
        if (isOpenBtnUnlock)
        {
            BtnUnlock.DOPlayForward();
        }
        else
        {
            if (IsInvoking("playBtnUnlock")) CancelInvoke("playBtnUnlock");
            if (ParticleUnlockAchieve.activeSelf) ParticleUnlockAchieve.SetActive(false);
            BtnUnlock.DOPlayBackwards();
        }
    }

    /// <summary>
    /// Same toggle as playBtnUnlock for the free-draw button.
    /// </summary>
    void playBtnFreeDraw()
    {
        isOpenBtnFreeDraw = !isOpenBtnFreeDraw;
        if (isOpenBtnFreeDraw)
        {
            BtnFreeDraw.DOPlayForward();
        }
        else
        {
            if (IsInvoking("playBtnFreeDraw")) CancelInvoke("playBtnFreeDraw");
            if (ParticleDrawAchieve.activeSelf) ParticleDrawAchieve.SetActive(false);
            BtnFreeDraw.DOPlayBackwards();
        }
    }

    /// <summary>
    /// Same toggle for the bomb button, which has no particle.
    /// </summary>
    void onBtnBomb()
    {
        isOpenBtnBomb = !isOpenBtnBomb;
        if (isOpenBtnBomb)
        {
            BtnBomb.DOPlayForward();
        }
        else
        {
            if (IsInvoking("onBtnBomb")) CancelInvoke("onBtnBomb");
            BtnBomb.DOPlayBackwards();
        }
    }

    void refreshBossTime()
    {

    }

    void onBtnLaserGun(GameObject listener, object eventData, params object[] args)
    {
        // Only broadcasts a laser use request. A success reply arrives as
        // ROOM_TRY_USE_LASER_SUCCESS.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_TRY_USE_LASER");
    }

    /// <summary>
    /// Nothing happens without a next level or at the last level. A diamond-bought level either
    /// shows a not-enough-diamonds box or sends the unlock request; any other level opens the forge
    /// hammer panel instead.
    /// </summary>
    void sendUnLock()
    {
        if (ReferenceEquals(nextForgeData, null)) return;
        if (nextForgeData.Id >= allForgeDataList.Last().Id) return;
        if (nextForgeData.UpgradeJudge == 0)
        {
            if (SingleLeon<GameMainController>.Instance.Player.Diamond < nextForgeData.DiamondNeed)
                SingInstance<PanelManager>.Instance.OpenMsgBoxUI("钻石不足", 10, EnumMsgBoxType.OK_CANCEL);
            else
                SingleLeon<NetWorkcCon>.Instance.SendGunUnlockReq();
            return;
        }
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.ForgeHammerUI);
        return;
    }

    /// <summary>
    /// Queues a reward effect and starts working through the queue only if it is idle, so effects
    /// play one at a time in arrival order.
    /// </summary>
    void EnqueueBombItem(CreateBoomEffectItem item)
    {
        bombItemQueue.Enqueue(item);
        if (!isShowBombItem)
        {
            isShowBombItem = true;
            DequeueBombItem();
        }
    }

    /// <summary>
    /// Takes the next reward. Common and slot-machine items finish at once and move straight to the
    /// next item. A turntable item waits until its turntable finishes, which calls back here. An
    /// empty queue marks the queue idle.
    /// </summary>
    void DequeueBombItem()
    {
        if (bombItemQueue.Count > 0)
        {
            CreateBoomEffectItem item = bombItemQueue.Dequeue();
            switch (item.BombType)
            {
                case EnumCreateBombType.CommonFish:
                    DequeueBombItem();
                    break;
                case EnumCreateBombType.SlotMachineFish:
                    slotMachine(item.Multiple, item.DeltaGold, item.Player, item.FishConfigId);
                    DequeueBombItem();
                    break;
                case EnumCreateBombType.TurntableFish:
                    fishWheelTwo(item.FishConfigId, item.Multiple, item.Degree, item.DeltaGold, item.Player);
                    break;
                default:
                    break;
            }
        }
        else
        {
            isShowBombItem = false;
        }
    }

    /// <summary>
    /// Shows the treasure foreshow prefab on the top layer, then replaces it with the treasure game
    /// panel 2 s later.
    /// </summary>
    void enterTreasureGame(Msg msg)
    {
        string prefabPath = "UIPrefab/AgateForeshowUI";
        Vector3 offsetPos = Vector3.zero;
        GameObject asset = SingInstance<ResourceManager>.Instance.LoadPrefab(prefabPath);
        treasureForeshowUI = GameObject.Instantiate(asset).transform;
        treasureForeshowUI.SetParent(TopT, false);
        treasureForeshowUI.localPosition = offsetPos;
        Invoke("CreateTreasureGameUI", 2);
    }

    void CreateTreasureGameUI()
    {
        Destroy(treasureForeshowUI.gameObject);
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.AgateMainUI);
    }

    /// <summary>
    /// Values arrive as boxed objects and are parsed through ToString, then queued as a
    /// slot-machine reward.
    /// </summary>
    void slotMachineFish(Msg msg)
    {
        int configId = int.Parse(msg["ConfigId"].ToString());
        int multiple = int.Parse(msg["Multiple"].ToString());
        long deltaCurrency = long.Parse(msg["DeltaCurrency"].ToString());
        RoomPlayer player = msg["Player"] as RoomPlayer;
        CreateBoomEffectItem item = new CreateBoomEffectItem(EnumCreateBombType.SlotMachineFish);
        item.FishConfigId = configId;
        item.Multiple = multiple;
        item.DeltaGold = deltaCurrency;
        item.Player = player;
        EnqueueBombItem(item);
    }

    /// <summary>
    /// Queues a turntable reward; its degree field is used by fishWheelTwo.
    /// </summary>
    void showFishWheel2(Msg msg)
    {
        int configId = int.Parse(msg["ConfigId"].ToString());
        long deltaCurrency = long.Parse(msg["DeltaCurrency"].ToString());
        int multiple = int.Parse(msg["Multiple"].ToString());
        int degree = int.Parse(msg["Degree"].ToString());
        RoomPlayer player = msg["Player"] as RoomPlayer;
        CreateBoomEffectItem item = new CreateBoomEffectItem(EnumCreateBombType.TurntableFish);
        item.FishConfigId = configId;
        item.Multiple = multiple;
        item.Degree = degree;
        item.DeltaGold = deltaCurrency;
        item.Player = player;
        EnqueueBombItem(item);
    }

    void onBonusPoolChanged(Msg msg)
    {
        refBtnFreeDraw();
    }

    void onPlayerUnLockGunChanged(Msg msg)
    {
        // Switches the hammer to the newly unlocked value only if the room allows it. The unlock
        // area is refreshed and a gold effect plays near the unlock button, offset by (380, 60).
        // msg["Delta"] must hold a boxed long for the cast to work.
        long gunVal = long.Parse(msg["NewValue"].ToString());
        if (gunVal <= room.MaxGun)
            SingleLeon<NetWorkcCon>.Instance.SendGunValueChangeReq(gunVal);
        refBtnUnlock();
        RoomPlayer player = Module.Playerself;
        Vector3 forgePos = transform.InverseTransformPoint(BtnUnlock.position);
        CreateImageGold(player, 200, new Vector3(forgePos.x + 380, forgePos.y + 60, forgePos.z), (long)msg["Delta"]);
    }

    void fishRemove(Msg msg)
    {
        Debug.LogError("dfdsf移除地鼠");
        int reason = int.Parse(msg["Reason"].ToString());
        int delta = int.Parse(msg["Delta"].ToString());
        RoomPlayer player = msg["Player"] as RoomPlayer;
        // For reason 2, each removed fish gets a gold effect at its snapshot position multiplied
        // by 10000, sized by that fish's config multiple.
        if (reason == 2)
        {
            List<ObjDemo> fishList = msg["FishList"] as List<ObjDemo>;
            foreach (ObjDemo item in fishList)
            {
                TGopherConfig fishData = TGopherHelper.GetRow(item.ConfigID);
                #region

                Vector3 pos = new Vector3(item.SnapshotInfo.x, item.SnapshotInfo.y, item.SnapshotInfo.z) * 10000f;

                CreateImageGold(player, fishData.Multiple, pos, delta);
                #endregion

            }
        }
        // Any non-zero delta also shows boss-style gold text, a 500-multiple gold image and the
        // Zillionaire bomb effect at the centre.
        if (delta != 0)
        {
            CreateTextGold(player, EnumFishType.Boss, Vector3.zero, delta);
            CreateImageGold(player, 500, Vector3.zero, delta);
            CreateBomb(player, EnumFishEffect.Zillionaire, delta);
        }
    }

    void diamondChange(Msg msg)
    {
        refBtnUnlock();
    }

    /// <summary>
    /// Shows or hides the forge red dot; a "Forge" key must exist in redDotDic.
    /// </summary>
    void onCheckForgeRedDot(Msg msg)
    {
        bool isShow = bool.Parse(msg["fish"].ToString());
        redDotDic["Forge"].gameObject.SetActive(isShow);
    }
    /// <summary>
    /// Asks for the next boss appearance time when a boss is created.
    /// </summary>
    void bossCreate(Msg msg)
    {
        BossManager boss = msg["Boss"] as BossManager;
        Module.SendBossNextAppearTimeReq();
    }

    /// <summary>
    /// The reward image is placed at GameDefine.bossHitPosition, using the delta as an int.
    /// </summary>
    void bossCreateGold(Msg msg)
    {
        long deltaGold = long.Parse(msg["DeltaGold"].ToString());
        RoomPlayer player = msg["Player"] as RoomPlayer;
        BossManager roomBoss = msg["RoomBoss"] as BossManager;
        FiBossbasde fish = FiObjpawn.Instance.FindFishById(-1) as FiBossbasde;
        FColliderbase[] fColliderbases = fish.binders;
        Vector3 pos = new Vector3(0, 350, 0);
        if (fColliderbases.Length == 1)
            pos = new Vector3(roomBoss.SnapshotInfo.x, roomBoss.SnapshotInfo.y, roomBoss.SnapshotInfo.z) * 10000f;
        CreateImageJiangquan(player, 0, GameDefine.bossHitPosition, (int)deltaGold);
    }

    /// <summary>
    /// Requests the next boss time and switches the background music back to d_bgm.
    /// </summary>
    void bossDestroy(Msg msg)
    {
        Module.SendBossNextAppearTimeReq();
        SingleLeon<SoundClipManager>.Instance.PlayMusic("AudioPrefab/d_bgm");
    }

    void bossKill(Msg msg)
    {
    }
    void playBossLeave(int id)
    {
    }

    /// <summary>
    /// Reads the boss id and plays the arrival for its TGopherBoss config row.
    /// </summary>
    void bossAppeard(Msg msg)
    {
        int id = int.Parse(msg["Id"].ToString());
        playBossAppeard(id);
    }
    void playBossAppeard(int id)
    {
        playFishCome(TGopherBossHelper.GetRow(id));
    }

    IEnumerator afterBossLeave()
    {
        yield return new WaitForSeconds(3f);
    }

    /// <summary>
    /// Energy divided by (gun value × EnergyCostDegreeForShoot) gives the number of available laser
    /// shots. For example, energy 2500 with gun 100 and cost 10 gives 2.5: the full effects turn
    /// on, the fill shows 0.5 and the count reads "2".
    /// </summary>
    void resetLaserButton(Msg msg)
    {
        TGopherGlobalConfig gamblingFishGlobal = TGopherGlobalHelper.GetRow(1);
        long energy = SingleLeon<GameMainController>.Instance.Player.LaserGunEnergy;
        long gunVal = Module.Playerself.GunValue;
        long val = gunVal * gamblingFishGlobal.EnergyCostDegreeForShoot;
        float floatVal = (float)energy / val;
        EffLaserFull.gameObject.SetActive(floatVal >= 1f);
        EffLaserFull_1.gameObject.SetActive(floatVal >= 1f);
        ImgLaserFill.fillAmount = floatVal - Mathf.FloorToInt(floatVal);
        TxtLaserCount.text = Mathf.FloorToInt(floatVal).ToString();
    }

    void onTryUseLaserSuccess(Msg msg)
    {
        // Toggled off and then on, so the warn object gets a fresh enable on every success.
        EffLaserUse.gameObject.SetActive(false);
        EffLaserUse.gameObject.SetActive(true);
    }

    void onTideTest(GameObject listener, object eventData, params object[] args)
    {
        // Sends the test request for a fish tide.
        SingleLeon<NetWorkcCon>.Instance.SendFishTideForTestReq();
    }
    #endregion
}
