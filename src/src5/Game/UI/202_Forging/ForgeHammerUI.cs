/*
 * Drives a forging panel: a scrolled list of entries with icons from the Hammer/hammer<Id>
 * prefabs, a detail area showing rarity, coin income and boss crit chance for the current and next
 * forge level, a forge button, and a coin-collection area. OnAwake loads the item prefab and reads
 * the forge-level rows; OnStart finds child objects, registers button and MsgCenter listeners,
 * loads the fire-port models, and starts a five-second loop that asks the server for the pending
 * coin amount. The page buttons move an index into the lists names, Des and ShowDataList, which
 * InitPortList fills in step, and UpdateUIShow redraws the detail area from the selected entry. A
 * forge click sends a request and shows a hammer effect; the CLIENT_PLAYER_FORGE reply closes it
 * after two seconds and, on code 0, advances the star count through UpdateInfo. isCanforge blocks
 * new forge requests until that reply path finishes.
 */
using System.Linq;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ForgeHammerUI : BaseNormalUI {
    /// <summary>
    /// Local x offsets for the scroll content, one per page. ForgeChangePage clamps index to 0..8
    /// using this array's length, so the page range comes from these nine values.
    /// </summary>
    float[] pos= new[] { -2.8968048f, - 359.7484f, - 702.627f, - 1056.535f, - 1418.676f, - 1772.972f, - 2129.308f, - 2478.436f, - 2845.834f };
    /// <summary>
    /// Holds the Id 1 entry while InitPortList fills and shows it; InitPortList sets it to null
    /// right after.
    /// </summary>
    FirstShowData mfirst = new FirstShowData();
    /// <summary>
    /// names, Des and ShowDataList are appended together by InitPortList, one element per config
    /// entry, so the same index selects a name, its description and its display data.
    /// </summary>
    List<string> names = new List<string>();
    List<string> Des = new List<string>();
    List<FirstShowData> ShowDataList = new List<FirstShowData>();
    GameRoomModule module;
    /// <summary>
    /// Cleared when a forge request is sent and set again by CloseEffect on failure or by
    /// showSuccessEffect on success; while false, onBtnForge returns without sending.
    /// </summary>
    bool isCanforge = true;
    public ForgeHammerUI() {
    }

    public override UIKeyManager GetUIType() {
        return UIKeyManager.ForgeHammerUI;
    }

    protected override int UIOrder {
        get { return 11; }
    }

    /// <summary>
    /// Fetched from MsgModlManager on first use. SendGetCoin reads the module field directly, which
    /// is filled because OnStart calls Module.SendReqGolden before starting that coroutine.
    /// </summary>
    private GameRoomModule Module {
        get {
            if (module == null) {
                module = SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>();
            }
            return module;
        }
    }

    #region 界面元素

    /// <summary>
    /// Star images under bg/imgPaoBg/imgStars1, found with inactive children included so hidden
    /// stars are still returned; cached on first access.
    /// </summary>
    Image[] imgStars1;
    private Image[] ImgStars1 {
        get {
            if (imgStars1 == null) {
                imgStars1 = transform.Find("bg/imgPaoBg/imgStars1").GetComponentsInChildren<Image>(true);
            }

            return imgStars1;
        }
    }

    /// <summary>
    /// Star row that UpdateUIShow and UpdateInfo pass to setStars to show the current forge level.
    /// </summary>
    Image[] imgStars2;
    private Image[] ImgStars2 {
        get {
            if (imgStars2 == null) {
                imgStars2 = transform.Find("bg/imgPaoBg/imgStars2").GetComponentsInChildren<Image>(true);
            }

            return imgStars2;
        }
    }

    Text txtCurrentGunValue;
    private Text TxtCurrentGunValue {
        get {
            if (txtCurrentGunValue == null) {
                txtCurrentGunValue = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtCurrentGunValue");
            }

            return txtCurrentGunValue;
        }
    }

    Text txtCapacityDesc;
    private Text TxtCapacityDesc {
        get {
            if (txtCapacityDesc == null) {
                txtCapacityDesc = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtCapacityDesc");
            }

            return txtCapacityDesc;
        }
    }

    Text txtSuccessItemCount;
    private Text TxtSuccessItemCount {
        get {
            if (txtSuccessItemCount == null) {
                txtSuccessItemCount = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtSuccessItemCount");
            }

            return txtSuccessItemCount;
        }
    }

    Text txtTips;

    Text txtSuccessItemTips;
    private Text TxtSuccessItemTips {
        get {
            if (txtSuccessItemTips == null) {
                txtSuccessItemTips = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtSuccessItemTips");
            }

            return txtSuccessItemTips;
        }
    }

    Button btnForge;
    private Button BtnForge {
        get {
            if (btnForge == null) {
                btnForge = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnForge");
            }

            return btnForge;
        }
    }

    Toggle togChoose;
    private Toggle TogChoose {
        get {
            if (togChoose == null) {
                togChoose = GameObjTool.GetTheChildComponent<Toggle>(gameObject, "togChoose");
            }

            return togChoose;
        }
    }

    RectTransform rectItemParent;
    private RectTransform RectItemParent {
        get {
            if (rectItemParent == null) {
                rectItemParent = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rectItemParent");
            }

            return rectItemParent;
        }
    }

    RectTransform rectPao1;
    private RectTransform RectPao1 {
        get {
            if (rectPao1 == null) {
                rectPao1 = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rectPao1");
            }

            return rectPao1;
        }
    }

    RectTransform rectPao2;
    private RectTransform RectPao2 {
        get {
            if (rectPao2 == null) {
                rectPao2 = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rectPao2");
            }

            return rectPao2;
        }
    }

    Image imgSuccessItemIcon;
    private Image ImgSuccessItemIcon {
        get {
            if (imgSuccessItemIcon == null) {
                imgSuccessItemIcon = GameObjTool.GetTheChildComponent<Image>(gameObject, "imgSuccessItemIcon");
            }

            return imgSuccessItemIcon;
        }
    }

    RectTransform propRectPao;
    private RectTransform PropRectPao {
        get {
            if (propRectPao == null) {
                propRectPao = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rectPao3");
            }

            return propRectPao;
        }
    }

    Image[] imgStars3;
    private Image[] PropImgStars {
        get {
            if (imgStars3 == null) {
                imgStars3 = transform.Find("box/imgStars3").GetComponentsInChildren<Image>(true);
            }

            return imgStars3;
        }
    }


    Button btnPao1;
    private Button BtnPao1 {
        get {
            if (btnPao1 == null) {
                btnPao1 = GameObjTool.GetTheChildComponent<Button>(gameObject, "paoBtn1");
            }

            return btnPao1;
        }
    }

    Button btnPao2;
    private Button BtnPao2 {
        get {
            if (btnPao2 == null) {
                btnPao2 = GameObjTool.GetTheChildComponent<Button>(gameObject, "paoBtn2");
            }

            return btnPao2;
        }
    }

    Text propPaoXj;
    private Text PropPaoXj {
        get {
            if (propPaoXj == null) {
                propPaoXj = GameObjTool.GetTheChildComponent<Text>(gameObject, "paoPropXj");
            }

            return propPaoXj;
        }
    }

    /// <summary>
    /// Global config row 1, read once; the forge-success item and the item positions below are
    /// taken from it.
    /// </summary>
    TGopherGlobalConfig fishGlobal;
    private TGopherGlobalConfig FishGlobal {
        get {
            if (fishGlobal == null) {
                fishGlobal = TGopherGlobalHelper.GetRow(1);
            }

            return fishGlobal;
        }
    }

    ItemInfo forgeSuccessNeedItem;
    private ItemInfo ForgeSuccessNeedItem {
        get {
            if (forgeSuccessNeedItem == null) {
                // The three array entries go, in order, into the ItemInfo constructor;
                // refreshForgeSuccessNeedCount later matches on ItemID and ItemSubID and compares
                // ItemCount.
                JArray arr = FishGlobal.ForgeSuccessNeed;
                forgeSuccessNeedItem = new ItemInfo((int) arr[0], (int) arr[1], (long) arr[2]);
            }

            return forgeSuccessNeedItem;
        }
    }

    Vector3[] needItemPos;
    private Vector3[] NeedItemPos {
        get {
            if (needItemPos == null) {
                // Each ForgeItemPos entry is a three-number array turned into x, y and z.
                int count = FishGlobal.ForgeItemPos.Count;
                needItemPos = new Vector3[count];
                for (int i = 0; i < count; i++) {
                    var pos = FishGlobal.ForgeItemPos[i];
                    needItemPos[i] = new Vector3((float) pos[0], (float) pos[1], (float) pos[2]);
                }
            }

            return needItemPos;
        }
    }

    /// <summary>
    /// Forge-level rows in DataMap's value order; nextForgeData is the first row with UpgradeJudge
    /// 1 and is what getCostGold reads.
    /// </summary>
    List<TGopherGunForgeConfig> allForgeDataList;
    List<ItemInfo> needItemList;
    TGopherGunForgeConfig nextForgeData;
    #endregion
    TGopherGunForgeConfig lastUnLockDta;
    TGopherGunForgeConfig lastForgeData;

    private GameObject itemInfoPrefab;

    GameObject changePage;
    GameObject mImg_4;
    GameObject Effectforge;
    GameObject Effectsuccess;
    string hintTips;
    Button btnKup;
    Button btnKdown;
    protected override void OnAwake() {

        // Loaded before initData so the prefab is ready before OnStart runs.
        itemInfoPrefab = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/Goodsitem");

        initData();
    }

    /// <summary>
    /// Any name other than btnKdown moves back one page. The index is clamped, so presses at either
    /// end leave it unchanged: btnKdown at index 8 gives 9, clamped back to 8. The texts and detail
    /// area are redrawn from the lists at the new index, then the content is tweened over 0.2 s to
    /// pos[index] with y fixed at 11.
    /// </summary>
    void ForgeChangePage(string obj) {
        if (obj == "btnKdown") {
            index++;
            if (index >= pos.Length) {
                index = pos.Length - 1;
            }
        }
        else {
            index--;
            if (index < 0) {
                index = 0;
            }
        }
        name.text = names[index];
        mdes.text = Des[index];
        UpdateUIShow(ShowDataList[index].data,ShowDataList[index].isLooked);
        content.transform.DOLocalMove(new Vector3(pos[index],11f,0), 0.2f);
    }


    /// <summary>
    /// The child lookups come first because initView's load callback runs InitPortList and
    /// UpdateUIShow, which write to these texts and panels.
    /// </summary>
    protected override void OnStart() {
        #region 获取组件
        changePage = transform.Find("bg/changePage").gameObject;
        btnKup = changePage.transform.Find("btnKup").GetComponent<Button>();
        btnKdown = changePage.transform.Find("btnKdown").GetComponent<Button>();
        btnKdown.onClick.AddListener(
           delegate() {
               ForgeChangePage("btnKdown");


           }
           );

        btnKup.onClick.AddListener(
           delegate() {
               ForgeChangePage("btnKup");
           }
           );


        mImg_4 = transform.Find("bg/imgBg/Img_4 (3)").gameObject;
        txtTips = transform.Find("bg/txtTips").GetComponent<Text>();
        content = transform.Find("bg/scrollView/viewport/content").gameObject;
        //des相关
        des = transform.Find("bg/Des").gameObject;
        name = des.transform.Find("name").GetComponent<Text>();
        xiyoudu = des.transform.Find("xioudu").GetComponent<Text>();
        mdes = transform.Find("bg/imgPaoBg/Des").GetComponent<Text>();
        getGold = des.transform.Find("CoinDes/coinNum").GetComponent<Text>();
        critNum = des.transform.Find("CritDes/coinNum").GetComponent<Text>();
        mNextPanel = des.transform.Find("NextPanel").gameObject;
        nextDes = des.transform.Find("NextPanel/coinNum (1)").GetComponent<Text>();
        coinNum2 = des.transform.Find("NextPanel/coinNum2").GetComponent<Text>();
        cast = des.transform.Find("NextPanel/cast").GetComponent<Text>();
 

        //coin相关
        coinNum = transform.Find("bg/changePage/ConPanel/coinNum").GetComponent<Text>();
        cointip = transform.Find("bg/changePage/ConPanel/coin").gameObject;
        btnGetCoin = transform.Find("bg/changePage/ConPanel/btnGetCoin").GetComponent<Button>();
        obj = transform.Find("bg/changePage/ConPanel/obj").gameObject;

     
        btnUnlock = transform.Find("bg/btnUnlock").GetComponent<Button>();
        Effectforge = transform.Find("bg/imgPaoBg/Effectforge").gameObject;
        Effectsuccess = transform.Find("bg/imgPaoBg/Effectsuccess").gameObject;

        #endregion
        //绑定事件
        EventListener.Get(btnGetCoin).SetEventHandle(TouchTypeController.OnClick, onReqGetCoin);
        #region 部分赋值
        // Template entry that InitPortList clones once per config.
        mForgingFortItem = content.transform.Find("ForgingFortItem").gameObject;


        #endregion
        #region 监听事件
        // Both listeners are removed in OnRelease under the same names.
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_FORGE", onPlayerForge);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_FORGEGETCOIN", GetCoinNum);
        ///为BtnForge添加事件
        EventListener.Get(BtnForge).SetEventHandle(TouchTypeController.OnClick, onBtnForge, GameObjTool.CreateHashtable(EnumHashtableParamsType.LockSelfClick, string.Empty));

        // BtnForge also relies on isCanforge in onBtnForge to ignore clicks while a reply is
        // pending.
        EventListener.Get(BtnPao1).SetEventHandle(TouchTypeController.OnClick, onOpenPropView);
        //解锁按钮
        EventListener.Get(btnUnlock).SetEventHandle(TouchTypeController.OnClick, onUnlockPort); 
        #endregion
        //init初始化界面
        initView();

        //请求获取金币
        Module.SendReqGolden(1);
        // Index 1 is requested once now and then every five seconds by SendGetCoin; GetCoinNum
        // handles each reply.
        StartCoroutine(SendGetCoin());
    }
  


    /// <summary>
    /// Shows the success effect for one second, then advances the level display through UpdateInfo
    /// and shows a success hint, and only then lets forging resume.
    /// </summary>
    IEnumerator showSuccessEffect() {
        Effectsuccess.gameObject.SetActive(true);
   
        yield return new WaitForSeconds(1);
        Effectsuccess.gameObject.SetActive(false);
        UpdateInfo();

       
        SingleLeon<GameMainController>.Instance.CreateHintMsg("锻造成功！");

     

        isCanforge = true;
    }
    /// <summary>
    /// Keeps the hammer effect running for two seconds after the server reply. Code 0 chains into
    /// showSuccessEffect, which sets isCanforge itself; code 1 shows a failure hint and sets it
    /// here. Any other code leaves isCanforge false, so later forge clicks do nothing.
    /// </summary>
    IEnumerator CloseEffect(sbyte code) {
  
        yield return new WaitForSeconds(2);
        Effectforge.gameObject.SetActive(false);
        switch (code) {
            case 0:
            
                StartCoroutine(showSuccessEffect());
  
                break;
            case 1:
     
                SingleLeon<GameMainController>.Instance.CreateHintMsg("锻造失败");

                isCanforge = true;
                break;
            default:
                break;
        }
    }
    #region 自定义方法
    /// <summary>
    /// islocked true hides the next-level panel and Img_4 and places the forge button at y -294.28
    /// instead of the unlocked y -348.5.
    /// </summary>
    void setShow(bool islocked) {
        mNextPanel.gameObject.SetActive(!islocked);
        mImg_4.SetActive(!islocked);
        if (islocked) {
            btnForge.transform.localPosition = new Vector3(417.2f, -294.28f, 0);
        }
        else {
            btnForge.transform.localPosition = new Vector3(417.2f, -348.5f, 0);
        }
    }
    /// <summary>
    /// Advances stars by one after a successful forge and redraws from Module.allForgeDataList,
    /// treating stars as a 1-based level: row stars-1 is the current level and row stars the next.
    /// Nothing is redrawn once stars passes 6. For example, going from 2 to 3 shows row 2 as
    /// current and row 3 as next; crit divides AwardRate by 100, so 250 shows 2.5%.
    /// </summary>
    void UpdateInfo() {
        stars++;
        if (stars <= 6) {
            setStars(ImgStars2, stars, false);
            // When stars equals the row count there is no next level, so the max-level text
            // replaces the success rate.
            if (stars == Module.allForgeDataList.Count) {
            txtTips.text = "已满级";
        }
        else {
            // A rate of 0 hides the success-rate text.
            if (Module.allForgeDataList[stars].rate == 0) {
                txtTips.text = string.Empty;
            }
            else {
                txtTips.text = "锻造成功率：" + Module.allForgeDataList[stars].rate + "%";
            }
        }
        float critper;

        getGold.text = "每5秒可以收获" + Module.allForgeDataList[stars - 1].CoinGet + "金币";
        critper = (float) Module.allForgeDataList[stars - 1].AwardRate / 100f;
        critNum.text = "对Boss暴击几率增加" + critper + "%";
        // A next level exists: show its income, crit and DiamondNeed cost, and keep goldNeednum in
        // step for the currency check in onBtnForge.
        if (stars < allForgeDataList.Count) {

            nextDes.text = "每5秒可以收获" + Module.allForgeDataList[stars].CoinGet + "金币";
            critper = (float) Module.allForgeDataList[stars].AwardRate / 100f;
            coinNum2.text = "对Boss暴击几率增加" + critper + "%";
                cast.text = "x" + Module.allForgeDataList[stars].DiamondNeed.ToString();
                goldNeednum = Module.allForgeDataList[stars].DiamondNeed;
                mNextPanel.gameObject.SetActive(true);
                btnForge.gameObject.SetActive(true);
                mImg_4.SetActive(true);
            }
            else {
                // At the top level goldNeednum is 0 and the forge button and next-level panel are
                // hidden.
                goldNeednum = 0;
                mNextPanel.gameObject.SetActive(false);
                btnForge.gameObject.SetActive(false);
                mImg_4.SetActive(false);

            }

        }
    }
    /// <summary>
    /// 跟新界面数据
    /// </summary>
    /// <param name="data">Data.</param>
    private int index = 0;
    Text name;
    Text xiyoudu;
    Text mdes;
    Text getGold;
    Text critNum;
    Text nextDes;
    Text coinNum2;
    Text cast;
    Text coinNum;
    int gunid;
    int stars;
    int goldNeednum;
    Image portobj;
    /// <summary>
    /// Redraws the detail area for one entry. isLooked true means the player lacks this entry: the
    /// unlock button shows instead of the forge button, stars is 0, and row 0 supplies the income
    /// and crit. Otherwise stars becomes the Id of the forge row whose GunValue matches the
    /// player's value for this id, and rows stars-1 and stars fill the current and next panels as
    /// in UpdateInfo. An Id of 0 is only logged as a config error.
    /// </summary>
    public void UpdateUIShow(TGopherGunConfig data,bool isLooked) {
        gunid = data.Id;
     
        if (gunid !=0 ) {
           
            btnUnlock.gameObject.SetActive(isLooked);
            BtnForge.gameObject.SetActive(!isLooked);
            setShow(isLooked);
            if (isLooked) {
                stars = 0;
            }
            else {
                TGopherGunForgeConfig curdata = GetCurGunData(data.Id);

                stars = curdata.Id;
            }

                setStars(ImgStars2, stars, false);

            if (stars == Module.allForgeDataList.Count) {
                txtTips.text = "已满级";
            } else {
                if (Module.allForgeDataList[stars].rate == 0) {
                    txtTips.text = string.Empty;
                } else {
                    txtTips.text = "锻造成功率：" + Module.allForgeDataList[stars].rate + "%";
                }
            }
            string res = string.Empty;
            // Rarity 1 and 2 get their own labels; every other value, 0 included, gets the third
            // label.
            if (data.Rarity == 1) {
                res = "普通";
            } else if (data.Rarity == 2) {
                res = "珍贵";
            } else {
                res = "稀有";
            }
            xiyoudu.text = "稀有度：" + res;
            float critper;
            if (isLooked) {
                getGold.text = "每5秒可以收获" + Module.allForgeDataList[0].CoinGet + "金币";
                critper = (float) Module.allForgeDataList[0].AwardRate / 100f;
                critNum.text = "对世界boss暴击几率增加" + critper+"%";

            }
            else {
                getGold.text = "每5秒可以收获" + Module.allForgeDataList[stars - 1].CoinGet + "金币";
                critper = (float) Module.allForgeDataList[stars - 1].AwardRate / 100f;
                critNum.text = "对Boss暴击几率增加" + critper + "%";

                if (stars < allForgeDataList.Count) {

                    nextDes.text = "每5秒可以收获" + Module.allForgeDataList[stars].CoinGet + "金币";
                    critper = (float) Module. allForgeDataList[stars].AwardRate / 100f;
                    coinNum2.text = "对Boss暴击几率增加" + critper + "%";
                    cast.text = "x" + Module.allForgeDataList[stars].DiamondNeed.ToString();
                    goldNeednum = Module.allForgeDataList[stars].DiamondNeed;
                    mNextPanel.gameObject.SetActive(true);
                    btnForge.gameObject.SetActive(true);
                    mImg_4.SetActive(true);
                }
                else {
                    goldNeednum = 0;
                    mNextPanel.gameObject.SetActive(false);
                    btnForge.gameObject.SetActive(false);
                    mImg_4.SetActive(false);

                }

            }
            // Reloads the model under RectPao2 on every redraw.
            SetModel();

      
        }
        else {
            UnityEngine.Debug.LogError("gunid配置错误！");
        }
    }

    /// <summary>
    /// 初始化所有炮台列表
    /// </summary>
    /// <param name="data">Data.</param>
    GameObject mForgingFortItem;

    GameObject des;
    GameObject mNextPanel;
    GameObject cointip;
    GameObject obj;
    Button btnGetCoin;
    GameObject content;
    Button btnUnlock;
    /// <summary>
    /// Creates one list entry per config in the dictionary's enumeration order, loading its icon
    /// from Hammer/hammer&lt;Id&gt; and passing the config and this panel to the entry's
    /// ForgiHamertItem. The Id 1 entry is shown in the detail area at once. For each entry a name,
    /// a description and a FirstShowData (config, sprite, and whether the player lacks it) are
    /// appended at the same position, which is the index ForgeChangePage uses.
    /// </summary>
    private void InitPortList(Dictionary<int, TGopherGunConfig> data) {
        names.Clear();
        Des.Clear();
        ShowDataList.Clear();
        foreach (var item in data) {
            GameObject mForgingFortobj = GameObject.Instantiate(mForgingFortItem);

            // Parented first, then scale and position are reset so the clone sits at unit scale at
            // content's origin, leaving placement to the layout.
            mForgingFortobj.transform.SetParent(content.transform);
            mForgingFortobj.transform.localScale = Vector3.one;
            mForgingFortobj.transform.localPosition = Vector3.zero;
            Sprite spobj = SingInstance<ResourceManager>.Instance.LoadPrefab("Hammer/hammer" + (item.Value.Id)).GetComponentInChildren<Image>().sprite;
            mForgingFortobj.transform.GetComponent<ForgiHamertItem>().SetData(data[item.Key],this);
            Image gun = mForgingFortobj.transform.Find("imgAward").GetComponent<Image>();
            names.Add(item.Value.Name);
            Des.Add(item.Value.Des);

            gun.sprite = spobj;
            gun.SetNativeSize();
            mForgingFortobj.gameObject.SetActive(true);
            if (data[item.Key].Id == 1) {
                mfirst.data = data[item.Key];
                mfirst.sp = spobj;
                // Owning item 1 counts as unlocked, so isLooked is false.
                if (SingleLeon<GameMainController>.Instance.Player.CheckItemsHasGun(1)) {
                    mfirst.isLooked = false;
                }
                else {
                    mfirst.isLooked = true;
                }

                UpdateUIShow(mfirst.data, mfirst.isLooked);

            mfirst = null;
        }
        FirstShowData mfirstShowData = new FirstShowData();
        mfirstShowData.data = data[item.Key];
        mfirstShowData.sp =spobj;
        if (SingleLeon<GameMainController>.Instance.Player.CheckItemsHasGun(item.Value.Id)) {
            mfirstShowData.isLooked = false;
        }
        else {
            mfirstShowData.isLooked = true;
        }
        ShowDataList.Add(mfirstShowData);
        mfirstShowData = null;

        // Header texts are reset to the first entry, matching the starting index 0.
        name.text = names[0];
        mdes.text =Des[0];
      }
    }

    protected override void OnRelease() {
        // Outside the GopherScene, closing this panel also sends a QuitGame access request.
        if (GameDefine.SceneType != EnumSceneType.GopherScene) {
            SingInstance<MsgModlManager>.Instance.Get<LoginAcountModule>().AccessServiceReq(1, EnumAccessServiceType.QuitGame);
        }
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_FORGE", onPlayerForge);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_FORGEGETCOIN", GetCoinNum);
    }
    /// <summary>
    /// Polls every five seconds for as long as the coroutine runs; Unity stops it when this object
    /// is disabled or destroyed.
    /// </summary>
    IEnumerator SendGetCoin() {
        while (true) {
            yield return new WaitForSeconds(5);
            module.SendReqGolden(1);
        }
    }
    /// <summary>
    /// Spawns a floating gold text under par at fishPos with z forced to 0. A negative delta picks
    /// the other-gold prefab; the effect plays for 0.6 s showing the raw number.
    /// </summary>
    protected void CreateTextGold(Vector3 fishPos, long delta,Transform par) {
      
        string sourceName = "UISpawnitem/txtOwnGold";
        if (delta < 0) {
            sourceName = "UISpawnitem/txtOtherGold";
        }
        GameObject obj = SingleLeon<ObjSpawnManager>.Instance.Spawn(SingInstance<ResourceManager>.Instance.LoadPrefab(sourceName), par);
        Vector3 pos = fishPos;
        pos.z = 0;
        obj.transform.localPosition = pos;
        float time = .6f;
        obj.GetComponent<TextGoldEffect>().Play(time, delta.ToString());
    }

    /// <summary>
    /// Handles both golden replies. Index 1 is the polling reply: the collect button and tip show
    /// only when golden is above 0. Any other index is the collect reply: they hide when getgolden
    /// is above 0, and getgolden floats up from the coin text. In both cases the text shows golden.
    /// </summary>
    void GetCoinNum(Msg msg) {
        DRAROZA.CLFMChojiDishu_GunGoldenAck GunGoldenAck = msg.Content as DRAROZA.CLFMChojiDishu_GunGoldenAck;
        if (GunGoldenAck.index==1) {
            cointip.gameObject.SetActive(GunGoldenAck.golden>0?true:false);
            btnGetCoin.gameObject.SetActive(GunGoldenAck.golden > 0 ? true : false);
        }
        else {
            cointip.gameObject.SetActive(GunGoldenAck.getgolden > 0 ? false : true);
            btnGetCoin.gameObject.SetActive(GunGoldenAck.getgolden > 0 ? false : true);
            CreateTextGold(coinNum.transform.localPosition, GunGoldenAck.getgolden, obj.transform);
        }
        coinNum.text = GunGoldenAck.golden.ToString();
    }

    /// <summary>
    /// errcode is read as an sbyte and passed to CloseEffect, so the hammer effect always runs its
    /// full two seconds even when the reply comes fast.
    /// </summary>
    void onPlayerForge(Msg msg) {
        sbyte errorCode = (sbyte)msg["errcode"];
        StartCoroutine(CloseEffect(errorCode));
    }
    public void onOpenPropView(GameObject listener)
    {
        // Logs the clicked object's name at error level and does nothing else.
        UnityEngine.Debug.LogError(listener.name);
        
    }
    #endregion
    #region 界面回调
    /// <summary>
    /// Returns the cost of the first UpgradeJudge 1 row chosen in initData, not the selected
    /// entry's next-level cost, which UpdateUIShow keeps in goldNeednum.
    /// </summary>
    long getCostGold() {
        TGopherGunForgeConfig config = nextForgeData;
        return config.DiamondNeed;
    }

    /// <summary>
    /// Sends a forge request when none is pending and the player's Currency covers goldNeednum; for
    /// example, goldNeednum 50 with Currency 40 shows a shortage hint and sends nothing. The
    /// request carries the GunValue of the forge row that matches the player's current value for
    /// gunid. Only after sending does it show the hammer effect and block further clicks until
    /// CloseEffect or showSuccessEffect sets the flag again.
    /// </summary>
    void onBtnForge(GameObject listener, object eventData, params object[] args) {
        if (isCanforge) {
            string errorInfo = string.Empty;
            TGopherGunForgeConfig currentConfig = null;
            if (goldNeednum > SingleLeon<GameMainController>.Instance.Player.Currency)
            {
                errorInfo = "金币数量不足";
                SingleLeon<GameMainController>.Instance.CreateHintMsg(errorInfo);
                return;
            }
            else
            {
                currentConfig = GetCurGunData(gunid);
                Module.SendForge(0, (int)currentConfig.GunValue, gunid);
            }
            //启动锤子动画效果
            Effectforge.gameObject.SetActive(true);
            isCanforge = false;
        } else {
            return;
        }
    }
    #endregion
    #region 新增回调 

    void initData() {
        // Nothing is sorted here: the list follows DataMap's value order, and First and Last below
        // depend on it.
        allForgeDataList = TGopherGunForgeHelper.DataMap.Values.ToList();
        List<TGopherGunForgeConfig> ilist = allForgeDataList.FindAll(a => 1==a.UpgradeJudge);
        // LINQ First and Last throw when no row has UpgradeJudge 1 or 0.
        nextForgeData = ilist.First();
        lastUnLockDta = allForgeDataList.FindAll(a => 0==a.UpgradeJudge).Last();
        lastForgeData = ilist.Last();
        needItemList = new List<ItemInfo>();
    }

    /// <summary>
    /// Destroys every current child of RectPao2, then loads FirePort_00 asynchronously and parents
    /// it there, keeping its local layout. Destroy takes effect at the end of the frame, so the
    /// child count read first and GetChild(i) stay valid during the loop.
    /// </summary>
    void SetModel() {
        int childNum = RectPao2.childCount;
        for (int i = 0; i < childNum; ++i) {
            GameObject.Destroy(RectPao2.GetChild(i).gameObject);
        }
        string name = string.Format("FirePort/FirePort_00");
        SingInstance<ResourceManager>.Instance.LoadInstanceCoroutine(name,
             (GameObject obj) => {             
                 obj.transform.SetParent(RectPao2, false);
             });
    }

    /// <summary>
    /// Loads FirePort_00 twice, once under RectPao1 and once under RectPao2.
    /// </summary>
    void initView() {
        int gunId = SingleLeon<GameMainController>.Instance.Player.GunId;
        string name1 = string.Format("FirePort/FirePort_00");
        SingInstance<ResourceManager>.Instance.LoadInstanceCoroutine(name1,
        (GameObject obj) => {
            obj.transform.SetParent(RectPao1, false);
           
        });

        string name = string.Format("FirePort/FirePort_00");
        SingInstance<ResourceManager>.Instance.LoadInstanceCoroutine(name,
            (GameObject obj) => {
                obj.transform.SetParent(RectPao2, false);
                // The list is built only inside this second callback, after portobj is taken from
                // the Canno child, so InitPortList waits for that load.
                portobj = obj.transform.Find("Canno").GetComponent<Image>();
                InitPortList(TGopherGunHelper.DataMap);
            });

       

    
    }

    /// <summary>
    /// Counts the player's stock of the forge-success item (0 when no item matches) and colours it
    /// green when it meets the required count and red otherwise; for example, 3 held against 5
    /// needed shows 3 in red.
    /// </summary>
    void refreshForgeSuccessNeedCount() {
        ItemInfo itemInfo = SingleLeon<GameMainController>.Instance.Player.ItemList.Find(a => a.ItemID == ForgeSuccessNeedItem.ItemID && a.ItemSubID == ForgeSuccessNeedItem.ItemSubID);
        long count = ReferenceEquals(itemInfo, null) ? 0 : itemInfo.ItemCount;
        string color = count >= ForgeSuccessNeedItem.ItemCount ? "#00FF00FF" : "#FF0000FF";
        TxtSuccessItemCount.text = string.Format(string.Format("<color={0}>{1}</color>", color, count));
    }

    /// <summary>
    /// Shows the first count images and hides the rest; with anim, the last visible one starts at
    /// double scale and shrinks to normal over 0.5 s.
    /// </summary>
    void showStars(Image[] imgs, int count, bool anim = false) {
        for (int i = 0; i < imgs.Length; i++) {
            if (i >= count) {
                imgs[i].gameObject.SetActive(false);
                continue;
            } else {
                imgs[i].gameObject.SetActive(true);
                if (i == count - 1 && anim)      {
                    imgs[i].transform.localScale = Vector3.one * 2;
                    imgs[i].transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.InQuint);
                }
            }
        }
    }

    /// <summary>
    /// Hides every image, then shows the first count; anim is not used. count must not exceed
    /// imgs.Length, or the second loop indexes past the array and throws.
    /// </summary>
    void setStars(Image[] imgs, int count, bool anim = false) {
        for (int i = 0; i < imgs.Length; i++) {
            imgs[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < count; i++) {
            imgs[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Finds the forge row whose GunValue equals the player's value for their current GunId; Find
    /// returns null when none matches.
    /// </summary>
    TGopherGunForgeConfig GetCurGunData() {
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        UnityEngine.Debug.Log(string.Format("GetCurGunData>> GunId {0}  GunVal:{1}", player.GunId, player.GetPlayerGunVal(player.GunId)));
        return allForgeDataList.Find(a => a.GunValue == player.GetPlayerGunVal(player.GunId));

    }
    /// <summary>
    /// Same lookup for the given id, but returns null at once when the player's value for it is 0.
    /// </summary>
    TGopherGunForgeConfig GetCurGunData(int gunid) {
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        UnityEngine.Debug.Log(string.Format("GetCurGunData>> GunId {0}  GunVal:{1}", gunid, player.GetPlayerGunVal(gunid)));
        if (player.GetPlayerGunVal(gunid)==0) {
            return null;
        }
        return allForgeDataList.Find(a => a.GunValue == player.GetPlayerGunVal(gunid));

    }

    /// <summary>
    /// 接受服务器数据修改自己炮台
    /// </summary>
    /// <param name="msg"></param>
    void onPlayerrretrterttreteGunChanged(Msg msg) {
     GameObject lFireBG_00 = GameObject.Find("dsfsdfsd");
        GameObject lBatteryBase = GameObject.Find("dsfs43dfsd");
        GameObject lPortPoint = GameObject.Find("dsfsd454fsd");
        GameObject lPortPoint333 = GameObject.Find("dsfsd454fsd");
        GameObject renwu = GameObject.Find("45242");
        // Activating then deactivating leaves the found object inactive before it is moved under
        // this panel at local origin.
        renwu.SetActive(true);
        renwu.SetActive(false);
        renwu.transform.SetParent(transform);
        renwu.transform.localPosition = Vector3.zero;

    }
    #endregion
    void onOpenPropView(GameObject listener, object eventData, params object[] args) {
    }
    void onUnlockPort(GameObject listener, object eventData, params object[] args) {
        // Closes this panel and opens GetGoldUI in its place.
        SingInstance<PanelManager>.Instance.ClosePanel(UIKeyManager.ForgeHammerUI);
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GetGoldUI);
    }
    /// <summary>
    /// 接受服务器数据修改自己炮台
    /// </summary>
    /// <param name="msg"></param>
    void onPlayerretgerretrterttreteGunChanged(Msg msg) {
        GameObject lFireBG_00 = GameObject.Find("dsfsdfsd");
        GameObject lBatteryBase = GameObject.Find("dsfs43dfsd");
        GameObject lPortPoint = GameObject.Find("dsfsd454fsd");
        GameObject lPortPoint333 = GameObject.Find("dsfsd454fsd");
        GameObject renwu = GameObject.Find("45242");
        // Same steps as the method above: the found object ends inactive, parented under this
        // panel at local origin.
        renwu.SetActive(true);
        renwu.SetActive(false);
        renwu.transform.SetParent(transform);
        renwu.transform.localPosition = Vector3.zero;
    }
    void onReqGetCoin(GameObject listener, object eventData, params object[] args) {
        // Requests golden with index 2; GetCoinNum treats any index other than 1 as the collect
        // reply and shows the floating amount.
        Module.SendReqGolden(2);
    }
}
