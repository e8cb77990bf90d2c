/*
 * Builds the auto-play settings panel and, on confirm, turns its choices into requests and
 * auto-play limits. OnStart finds the child widgets and wires their handlers. It then fills the
 * item list with one clone per gun the player owns and sets the three sliders from the current gun
 * multiple, a stored count and the time mode. Each slider handler writes its value as text into a
 * label, and autoPlay later parses those labels back. The labels must therefore hold plain
 * numbers, with an "h" suffix only in time mode. GameDefine.hookuiType is shared state: it chooses
 * how the mode slider is mapped and whether autoPlay sets autoTime or autoGold.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class HookUI : BaseNormalUI
{
    protected override EnumAnimationType AnimType
    {
        get { return EnumAnimationType.None; }
    }

    protected override int UIOrder
    {
        get { return 25; }
    }

    #region 组件变量
    /// <summary>
    /// Cached on first read of Module; later reads return the same instance.
    /// </summary>
    private MsgTypCommounModule module;

    public MsgTypCommounModule Module
    {
        get
        {
            if (null == module)
            {
                module = SingInstance<MsgModlManager>.Instance.Get<MsgTypCommounModule>();
            }
            return module;
        }
    }

    /// <summary>
    /// The widget properties below each look up a child by name on first access and cache the
    /// result.
    /// </summary>
    private Text txtTitle;
    private Text TxtTitle
    {
        get
        {
            if (ReferenceEquals(txtTitle, null))
            {
                txtTitle = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtTitle");
            }
            return txtTitle;
        }
    }

    private Text txtContent;
    public Text TxtContent
    {
        get
        {
            if (null == txtContent)
            {
                txtContent = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtContent");
            }
            return txtContent;
        }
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

    private Button btnOnlyOK;
    public Button BtnOnlyOK
    {
        get
        {
            if (null == btnOnlyOK)
            {
                btnOnlyOK = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnOnlyOK");
            }
            return btnOnlyOK;
        }
    }

    #endregion

    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.HookUI;
    }

    /// <summary>
    /// Set to true and never read in this class.
    /// </summary>
    private bool isConfirm = false;
    private GameObject BgLayer;
    private GameObject close, content, item;
    private GameObject timebtn, goldbtn,showModel;
    private GameObject grid;
    private Text modelText;
    private Text beilvtext;
    private Text counttext;
    private Text modelCounttxt;
    private Button btnok;
    private Slider beilv, countSlider,modelSlider;
    private GopherCommonUI _fishcommonui;
    private GameObject countPanel;
    private GameObject modelPanel;
    /// <summary>
    /// autoPlay compares this with the player's current GunId, and sends a switch request only when
    /// they differ.
    /// </summary>
    public int chooseGunid = 0;
    /// <summary>
    /// The order of the steps matters. The template item is hidden before InitHammerBtn clones it.
    /// _fishcommonui must be fetched before InitBeilvSlider reads its txtGunMultiple. The count
    /// slider's listener is added before initCountSlider, so a restored value that differs from the
    /// slider's current one refreshes counttext through countSliderChange.
    /// </summary>
    protected override void OnStart()
    {
        BgLayer = this.transform.Find("BgLayer").gameObject;
        close = BgLayer.transform.Find("close").gameObject;
        content = BgLayer.transform.Find("HammerLayer/content").gameObject;
        item = content.transform.Find("hameritem01").gameObject;
        btnok = BgLayer.transform.Find("Image (1)").GetComponent<Button>();
        timebtn = BgLayer.transform.Find("HammerLayer (3)/Slider/Image/Image (1)").gameObject;
        goldbtn = BgLayer.transform.Find("HammerLayer (3)/Slider/Image/Image (2)").gameObject;
        showModel = BgLayer.transform.Find("HammerLayer (3)/Slider/Image/Image (3)").gameObject;
        modelText = showModel.transform.Find("Text (7)").GetComponent<Text>();
        beilv = BgLayer.transform.Find("HammerLayer (1)/Slider").GetComponent<Slider>();
        beilvtext = BgLayer.transform.Find("HammerLayer (1)/ltemtitle (1)/Text (5)").GetComponent<Text>();
        grid = beilv.transform.Find("grid").gameObject;
        countPanel= BgLayer.transform.Find("HammerLayer (2)").gameObject;
        countSlider = countPanel.transform.Find("Slider").GetComponent<Slider>();
        counttext = countPanel.transform.Find("ltemtitle (1)/Text (5)").GetComponent<Text>();
        countSlider.onValueChanged.AddListener(delegate { countSliderChange(); });
        modelPanel= BgLayer.transform.Find("HammerLayer (3)").gameObject;
        modelSlider = modelPanel.transform.Find("Slider").GetComponent<Slider>();
        modelCounttxt = modelPanel.transform.Find("ltemtitle (1)/Text (5)").GetComponent<Text>();
        modelSlider.onValueChanged.AddListener(delegate { ModelSliderChange(); });
        // Hiding the template keeps it out of the list, and its clones start inactive until
        // InitHammerBtn finishes setting them up.
        item.SetActive(false);
        EventListener.Get(close).SetEventHandle(TouchTypeController.OnClick, onBtnOK);
        EventListener.Get(btnok).SetEventHandle(TouchTypeController.OnClick, onSure);
        EventListener.Get(timebtn).SetEventHandle(TouchTypeController.OnClick, onBtnTime);
        EventListener.Get(goldbtn).SetEventHandle(TouchTypeController.OnClick, onBtnChooseGold);
        EventListener.Get(beilv.gameObject).SetEventHandle(TouchTypeController.OnExit, OnPointerExit);
        InitHammerBtn(TGopherGunHelper.DataMap, content, item);
        _fishcommonui = SingInstance<PanelManager>.Instance.GetUI<GopherCommonUI>(UIKeyManager.GopherCommonUI);
        InitBeilvSlider(_fishcommonui.txtGunMultiple);
        InitModel();
        initCountSlider();
        // Removed again in OnRelease.
        SingInstance<MsgCenter>.Instance.AddListener(EventCmd.ROOM_PLAYER_GUN_CHANGED, onPlayerGunChanged);
    }
    /// <summary>
    /// Resets the mode to time. It also serves as the time button's handler, so it can run again
    /// after gold mode has been chosen.
    /// </summary>
    private void InitModel()
    {
        // Snaps the marker into place at once, whereas onBtnChooseGold tweens it over 0.2 s.
        showModel.transform.localPosition =new Vector3(-65.91f,-1.323223e-05f,0);
        modelText.text = "时间";
        // hookuiType is set before the slider is reset, so if the reset fires ModelSliderChange,
        // that handler uses the hours mapping.
        GameDefine.hookuiType = 0;
        modelCounttxt.text = "1h";
        modelSlider.value = 0f;
    }

    private void initCountSlider()
    {
        // PlayerPrefs.GetFloat returns 0 when the "count" key has never been saved, which shows a
        // count of 1.
        countSlider.value = GetCountValue();
    }
    /// <summary>
    /// Maps a 0–1 slider to 1–15 and saves the raw slider value, so it is restored next time.
    /// Example: 0.5 × 14 = 7, plus 1, gives "8".
    /// </summary>
    private void countSliderChange()
    {
        int count = (int)(countSlider.value * 14) + 1;
        SetCountValue(countSlider.value);
        Debug.LogError(countSlider.value);
        counttext.text = count.ToString();
    }
    /// <summary>
    /// In time mode the slider is mapped to 1–6 hours, so 0.5 gives (int)2.5 + 1 = "3h". In gold
    /// mode it is mapped to 1000–1,001,000, so 0.5 gives 500000 + 1000 = "501000".
    /// </summary>
    private void ModelSliderChange()
    {
        if (GameDefine.hookuiType==0)
        {
            int count = (int)(modelSlider.value * 5) + 1;
            modelCounttxt.text = count.ToString() + "h";  
        }
        else
        {
            int count = (int)(modelSlider.value * 1000000) + 1000;
            modelCounttxt.text = count.ToString();
        }
    }

    /// <summary>
    /// Places the multiplier slider at one of three stops to match the gun multiple shown on the
    /// common UI. The label always copies that text, but any value other than the three cases
    /// leaves the slider where it was.
    /// </summary>
    private void InitBeilvSlider(Text _text)
    {
        beilvtext.text = _text.text;
        switch (_text.text)
        {
            case "100":
                beilv.value = 0;
                break;
            case "500":
                beilv.value = 0.5f;
                break;
            case "1000":
                beilv.value = 1f;
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Snaps the multiplier slider when the pointer leaves it. Values below 0.25 go to 0 and "100",
    /// values from 0.25 up to 0.75 go to 0.5 and "500", and anything higher goes to 1 and "1000".
    /// For example, 0.3 becomes 0.5 and "500".
    /// </summary>
    private void OnPointerExit(GameObject gameObject, object eventData, params object[] args)
    {
        Debug.LogError(beilv.value);
        if (beilv.value < 0.25)
        {
            beilv.value = 0;
            beilvtext.text = "100";
        }
        else if (beilv.value >= 0.25f && beilv.value < 0.75f)
        {
            beilv.value = 0.5f;
            beilvtext.text = "500";
        }
        else if (beilv.value >= 0.75f)
        {
            beilv.value = 1f;
            beilvtext.text = "1000";
        }

    }
    /// <summary>
    /// Adds a clone only for guns the player holds. The icon sprite comes from the prefab at
    /// "Hammer/ham" plus the Id, and the "board/pitch" marker is turned on for the gun currently
    /// equipped. Each clone is named after its gun Id and gets a HookItem component.
    /// </summary>
    private void InitHammerBtn(System.Collections.Generic.Dictionary<int, TGopherGunConfig> data, GameObject parent, GameObject obj)
    {
        foreach (var item in data)
        {
            if (SingleBratador<GameMainController>.Instance.Player.CheckItemsHasGun(item.Value.Id))
            {
                GameObject nitem = GameObject.Instantiate(obj);
                nitem.transform.SetParent(parent.transform);
                nitem.transform.localScale = Vector3.one;
                nitem.transform.localPosition = Vector3.zero;
                Image icon = nitem.transform.Find("board/icon").GetComponent<Image>();
                icon.sprite = SingInstance<ResourceManager>.Instance.LoadPrefab("Hammer/ham" + item.Value.Id).GetComponentInChildren<Image>().sprite;
                if (SingleBratador<GameMainController>.Instance.Player.GunId == item.Value.Id)
                {
                    nitem.transform.Find("board/pitch").gameObject.SetActive(true);
                }
                nitem.name = item.Value.Id.ToString();
                nitem.AddComponent<HookItem>();
                nitem.SetActive(true);
            }

        }
    }

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener(EventCmd.ROOM_PLAYER_GUN_CHANGED, onPlayerGunChanged);
    }

    private void onBtnTime(GameObject gameObject, object eventData, params object[] args)
    {
        InitModel();
    }
    /// <summary>
    /// Sets hookuiType to 1 before resetting the slider, so that any change event formats the value
    /// as gold. The label is set to "1000" directly because the reset does not fire the event when
    /// the slider is already at 0.
    /// </summary>
    private void onBtnChooseGold(GameObject gameObject, object eventData, params object[] args)
    {
        showModel.transform.DOLocalMove(new Vector3(65.2f, -1.323223e-05f, 0), 0.2f);
        modelText.text = "金币";
        GameDefine.hookuiType = 1;
        modelSlider.value = 0f;
        modelCounttxt.text = "1000";
    }
    private void SetCountValue(float f)
    {
        PlayerPrefs.SetFloat("count", f);
    }
    private float GetCountValue()
    {
        return PlayerPrefs.GetFloat("count");
    }
    private void onBtnOK(GameObject gameObject, object eventData, params object[] args)
    {
        SingInstance<PanelManager>.Instance.ClosePanel(UIKeyManager.HookUI);
    }

    /// <summary>
    /// Auto-play does not start while GameDefine.IsClone is set; a hint message is shown instead.
    /// </summary>
    private void onSure(GameObject gameObject, object eventData, params object[] args)
    {
        if (GameDefine.IsClone)
        {
            SingleBratador<GameMainController>.Instance.CreateHintMsg("分身状态中...");
        }
        else
        {
            StartCoroutine(autoPlay());
        }
    }

    /// <summary>
    /// Sends the gun switch only if the choice differs from the current gun, then always sends the
    /// multiplier from beilvtext. It copies the count into autohitLimit, and copies either the
    /// hours (with "h" stripped) or the gold amount into GameDefine, depending on hookuiType. After
    /// 0.5 s it calls CloseAuto on the common UI and closes this panel.
    /// </summary>
    private System.Collections.IEnumerator autoPlay()
    {
        if (chooseGunid != SingleBratador<GameMainController>.Instance.Player.GunId)
        {
            SingleBratador<NetWorkcCon>.Instance.SendGunSwitchReq(chooseGunid);
        }
        SingleBratador<NetWorkcCon>.Instance.SendGunValueChangeReq(int.Parse(beilvtext.text));
        GameDefine.autohitLimit = int.Parse(counttext.text);
        if (GameDefine.hookuiType==0)
        {
            GameDefine.autoTime = float.Parse(modelCounttxt.text.Replace("h", string.Empty));
        }
        else
        {
            GameDefine.autoGold = long.Parse(modelCounttxt.text);
        }
        yield return new WaitForSeconds(0.5f);
        _fishcommonui.CloseAuto();
        SingInstance<PanelManager>.Instance.ClosePanel(UIKeyManager.HookUI);
    }
    /// <summary>
    /// Raised when the room reports a gun change; the common UI redraws its gun.
    /// </summary>
    private void onPlayerGunChanged(Msg msg)
    {
        _fishcommonui.RefreshGun();
    }
    protected override void SetUI(object[] uiParams)
    {
        base.SetUI(uiParams);
    }
}
