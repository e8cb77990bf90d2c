/*
 * Builds one room button per child of "roomItem", labels each from a table row, and greys out
 * rooms the player has not unlocked. It polls the server for per-room player counts every few
 * seconds and writes them into the buttons. Tapping a room checks the unlock level and coin
 * minimum before leaving the current site to enter it. The count listener is added in OnStart and
 * removed in OnRelease, so both must run for each open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using System;
using Spine;
using Spine.Unity;

/*
    ************功 能:
                    1.游戏选择
******************
*/
public class GameSelectUI : BaseNormalUI
{
    private float aniTime = 0.3f;
    GameRoomModule module;
    RoomPlayModule _module;

    protected override int UIOrder => 0;

    List<Button> btnList = new List<Button>();

    List<Button> btnSelectList = new List<Button>();
    List<Text> txtNumberList = new List<Text>();
    Button btnGame1;
    Button btnGame2;
    Button btnGame3;
    Transform roomItem;
    Tweener tweener;
    Button btnWorldBoss;
    /// <summary>
    /// Seconds between player-count requests, compared against the time summed in OnUpdate.
    /// </summary>
    int refreshTime = 5;
    public override bool EscapeClose => false;
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.GameSelectUI;
    }
    /// <summary>
    /// The module is looked up once on first use and then cached.
    /// </summary>
    GameRoomModule Module
    {
        get
        {
            if (module == null)
                module = SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>();
            return module;
        }
    }
    RoomPlayModule _Module
    {
        get
        {
            if (_module == null)
                _module = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
            return _module;
        }
    }

    public Button BtnGame1
    {
        get
        {
            if (null == btnGame1)
                btnGame1 = Find("btnGame1").GetComponent<Button>();
            return btnGame1;
        }
    }

    public Button BtnGame2
    {
        get
        {
            if (null == btnGame2)
                btnGame2 = Find("btnGame2").GetComponent<Button>();
            return btnGame2;
        }
    }

    public Button BtnGame3
    {
        get
        {
            if (null == btnGame3)
                btnGame3 = Find("btnGame3").GetComponent<Button>();
            return btnGame3;
        }
    }

    public Transform RoomItem
    {
        get
        {
            if (ReferenceEquals(roomItem, null))
                roomItem = Find("roomItem");
            return roomItem;
        }
    }
    float refreshCount;
    protected override void OnStart()
    {
        // Matched by RemoveListener in OnRelease; without it the handler would keep writing to
        // this panel's texts after it closes.
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ROOM_USERCOUNT_SUMMARY_ACK", onRoomUserCountAck);
        GameObjTool.AddTheChildComponent<PlayerDataItem>(gameObject, "Details");

        btnWorldBoss = transform.Find("btnWorldBoss").GetComponent<Button>();
        EventListener.Get(btnWorldBoss).SetEventHandle(TouchTypeController.OnClick, onWorldBossModel);

        for (int i = 0; i < RoomItem.childCount; i++)
        {
            #region 游戏世界配置
            var btnRoot = RoomItem.GetChild(i).GetComponent<Button>();
            btnList.Add(btnRoot);
            var txtNumber = btnRoot.transform.Find("People/Font").GetComponent<Text>();
            txtNumberList.Add(txtNumber);
            // The room button carries a LockAllClick parameter of 0.5 with its click handler.
            EventListener.Get(btnRoot).SetEventHandle(TouchTypeController.OnClick, onBtnGame, GameObjTool.CreateHashtable(
                EnumHashtableParamsType.LockAllClick, 0.5f));
            //选择场次事件
            var btnSelect = btnRoot.transform.Find("BtnSeat").GetComponent<Button>();
            btnSelectList.Add(btnSelect);
            // The child index i is passed as the extra argument and arrives as args[0] in
            // onBtnSelect.
            EventListener.Get(btnSelect).SetEventHandle(TouchTypeController.OnClick, onBtnSelect, GameObjTool.CreateHashtable(
                EnumHashtableParamsType.LockAllClick, 0.5f), i);
            var btnText = btnRoot.transform.Find("Font").GetComponent<Text>();
            // Rows are 1-based, so child 0 takes its name and entry coin minimum from row 1.
            var data = TGopherGameHelper.GetRow(i + 1);
            btnText.text = data.RoomName;
            var txtJrb = btnRoot.transform.Find("Magnification").GetComponent<Text>();
            txtJrb.text = "入场金币：" + data.LimitMinCurrency;
            #endregion
        }

        // Runs after the loop so btnList already holds every room button.
        initBtnGame();

        // The first count request is sent at once; OnUpdate repeats it on the timer.
        Module.SendRoomUserCountSummaryReq();
        _Module.SendBossNextAppearTimeReq();
        SingleBratador<NetWorkcCon>.Instance.SendGetReadyReq();
    }
    protected override void OnUpdate(float deltaTime)
    {
        // Once more than refreshTime seconds have built up, the request is resent and the counter
        // resets to 0, dropping any overshoot.
        refreshCount += deltaTime;
        if (refreshCount > refreshTime)
        {
            Module.SendRoomUserCountSummaryReq();
            refreshCount = 0;
        }
    }
    /// <summary>
    /// 初始化按钮环境
    /// </summary>
    void initBtnGame()
    {
        foreach (var item in btnList)
        {
            // The room row is taken from the last character of the button's name, e.g. "btnGame3"
            // gives row 3. Only one digit is read, and a name that does not end in a digit makes
            // int.Parse throw.
            var num = int.Parse(item.name.Substring(item.name.Length - 1));
            var data = TGopherGameHelper.GetRow(num);
            var spine = item.GetComponent<SkeletonGraphic>();
            var m = spine.material;

            long lockGun = SingleBratador<GameMainController>.Instance.Player.UnLockGun;
            // A room is locked when its Unlock value is above the player's UnLockGun; for example
            // Unlock 50 against UnLockGun 10 picks the grey "#646464", while an unlocked room
            // stays white.
            var col = data.Unlock > lockGun ? "#646464" : "#FFFFFF";
            Color c;
            ColorUtility.TryParseHtmlString(col, out c);
            // The tint goes on the Spine graphic's material through its "_Color" property.
            m.SetColor("_Color", c);
            item.transform.Find("txtUnLock").gameObject.SetActive(false);

            item.transform.Find("BtnSeat").gameObject.SetActive(false);
        }
    }

    protected override void OnBtnRelease(GameObject gameObject, object eventData, object[] args)
    {
        // Leaving asks the server to quit the game with type QuitGame, and only in its callback
        // opens the loading panel, passing GreatHallUI.
        SingInstance<MsgModlManager>.Instance.Get<LoginAcountModule>()
            .AccessServiceReq(1, EnumAccessServiceType.QuitGame, () =>
            {
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.LoadingGameUI, false, UIKeyManager.GreatHallUI);
            });
    }
    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ROOM_USERCOUNT_SUMMARY_ACK", onRoomUserCountAck);
    }
    void onWorldBossModel(GameObject gameObject, object eventData, params object[] arg)
    {
    }

    void JoinGame(int nun)
    {
        var info = TGopherGameHelper.GetRow(nun);
        string msg = string.Empty;
        GamePlayer mainPlayer = SingleBratador<GameMainController>.Instance.Player;
        // The unlock check comes first, so a player who is both under-levelled and short of coins
        // only sees the unlock message.
        if (info.Unlock > mainPlayer.UnLockGun)
        {
            msg = string.Format("至少解锁{0}倍炮台才可进入游戏！", info.Unlock);
        }
        else if (info.LimitMinCurrency > mainPlayer.Currency)
        {
            msg = "金币不足";
        }
        if (!string.IsNullOrEmpty(msg))
        {
            // The tip panel is opened first and its GameTipUI is then given the message.
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GameTipUI);
            SingInstance<PanelManager>.Instance.GetUIObject(UIKeyManager.GameTipUI).GetComponent<GameTipUI>().InitShow(msg);
            return;
        }
        // The chosen room config ID is stored in GameDefine before the request to leave the
        // current site is sent.
        GameDefine.enterfishroom = 1;
        GameDefine.RoomConfigID = nun;
        SingleBratador<NetWorkcCon>.Instance.SendExitEnterSiteReq(GameDefine.SiteId);
    }

    void onBtnGame(GameObject gameObject, object eventData, params object[] args)
    {
        var num = int.Parse(gameObject.name.Substring(gameObject.name.Length - 1));
        JoinGame(num);
    }
    void onBtnSelect(GameObject gameObject, object eventData, params object[] args)
    {
        #region 禁止点击 n.
        // args[0] is the child index passed in OnStart.
        var num1 = int.Parse(args[0].ToString());
        var data1 = TGopherGameHelper.GetRow(num1);
        long lockGun = SingleBratador<GameMainController>.Instance.Player.UnLockGun;
        if (data1.Unlock > lockGun) return;
        #endregion

        var name = btnList[num1].gameObject.name;
        var num = int.Parse(name.Substring(name.Length - 1));
        GameDefine.RoomConfigID = num;
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.RoomSelectUI, num);
    }
    void onRoomUserCountAck(Msg msg)
    {
        var data = Module.GetRoomUserSummary();
        Array.ForEach(data, user =>
        {
            // config_id is 1-based, so config_id 1 fills slot 0; IDs outside the list are skipped.
            int index = user.config_id - 1;
            if (index >= 0 && index < txtNumberList.Count)
            {
                txtNumberList[user.config_id - 1].text = GameObjTool.NumberFormat(user.total_count, 2);
            }
        });
    }
}
