/*
 * Lists the rooms of one room configuration as five area tabs with ten rooms each, shows how many
 * players sit in each room, and sends a request to enter a room when one is clicked. SetUI stores
 * the configuration id and asks the room module for the counts of the current area. The
 * CLIENT_ROOM_USERCOUNT_DETAIL_ACK listener added in OnStart then creates or refreshes the room
 * items from the module's stored data. OnUpdate repeats the request every refreshTime seconds and
 * runs down the short block that follows each enter request. The tab handler, the refresh request
 * and the enter request all read curPage, so they address the same range of global room numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class RoomSelectUI : BaseNormalUI
{
    /// <summary>
    /// Filled on the first read of Module from the message module manager and reused after that.
    /// </summary>
    private GameRoomModule module;

    private GameRoomModule Module
    {
        get
        {
            if (module == null)
            {
                module = SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>();
            }
            return module;
        }
    }

    /// <summary>
    /// Loaded on first use through TogglePrefab and RoomItemPrefab; every tab or room item is an
    /// instantiated copy.
    /// </summary>
    private GameObject togglePrefab;
    private GameObject roomItemPrefab;

    // 区域滑动
    private ScrollRect scrollToggle;
    // 房间滑动
    private ScrollRect scrollRoom;
    // 区域布局
    private RectTransform layoutToggle;
    // 房间布局
    private RectTransform layoutRoom;

    /// <summary>
    /// These getters test only the C# reference with ReferenceEquals, so a cached value is reused
    /// even after its Unity object has been destroyed.
    /// </summary>
    private GameObject TogglePrefab
    {
        get
        {
            if (ReferenceEquals(togglePrefab,null))
            {
                togglePrefab = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/roomAreaToggle");
            }
            return togglePrefab;
        }
    }

    private GameObject RoomItemPrefab
    {
        get
        {
            if (ReferenceEquals(roomItemPrefab,null))
            {
                roomItemPrefab = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/roomSelectItem");
            }
            return roomItemPrefab;
        }
    }

    private ScrollRect ScrollToggle
    {
        get
        {
            if (ReferenceEquals(scrollToggle, null))
            {
                scrollToggle = GameObjTool.GetTheChildComponent<ScrollRect>(gameObject, "ScrollToggle");
            }
            return scrollToggle;
        }
    }
    private ScrollRect ScrollRoom
    {
        get
        {
            if (ReferenceEquals(scrollRoom, null))
            {
                scrollRoom = GameObjTool.GetTheChildComponent<ScrollRect>(gameObject, "ScrollRoom");
            }
            return scrollRoom;
        }
    }
    private RectTransform LayoutToggle
    {
        get
        {
            if (ReferenceEquals(layoutToggle, null))
            {
                layoutToggle = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "LayoutToggle");
            }
            return layoutToggle;
        }
    }
    private RectTransform LayoutRoom
    {
        get
        {
            if (ReferenceEquals(layoutRoom, null))
            {
                layoutRoom = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "LayoutRoom");
            }
            return layoutRoom;
        }
    }

    /// <summary>
    /// Id of the room configuration row, taken from the first SetUI parameter; it stays 0 when no
    /// parameter is given.
    /// </summary>
    private int roomConfigId;

    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.RoomSelectUI;
    }

    /// <summary>
    /// The parameter is parsed from its string form, so an int or a numeric string both work, and a
    /// non-numeric value throws FormatException. base.SetUI is called without the parameters.
    /// </summary>
    protected override void SetUI(params object[] uiParams)
    {
        if (uiParams.Length > 0)
        {
            this.roomConfigId = int.Parse(uiParams[0].ToString());
        }
        base.SetUI();
        sendRefreshReq();
    }

    protected override void OnStart()
    {
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_ROOM_USERCOUNT_DETAIL_ACK", roomUserCountDetailAck);
        initView();
    }

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_ROOM_USERCOUNT_DETAIL_ACK", roomUserCountDetailAck);
    }

    /// <summary>
    /// With 5 areas of 10 rooms each, global room numbers run from 0 to 49.
    /// </summary>
    private int totalpages = 5;     // 房间区域数量
    private int totalRooms = 10;    // 房间数量
    private int refreshTime = 5;    // 刷新间隔
    private int reqSitBlockTime = 1;// 进入间隔
    /// <summary>
    /// Seconds since the last count request; sendRefreshReq resets it.
    /// </summary>
    private float refreshCount = 0;
    /// <summary>
    /// Seconds left before another enter request is allowed; 0 means not blocked.
    /// </summary>
    private float reqSitBlockCount = 0;
    private void initView()
    {
        // Uses the last row whose Id matches roomConfigId; if no row matches, Last throws
        // InvalidOperationException and no tabs are built.
        TGopherRoomConfig config = TGopherGameHelper.DataMap.Values.Where(a => a.Id == this.roomConfigId).ToList().Last();
        ToggleGroup toggleGroup = LayoutToggle.GetComponent<ToggleGroup>();
        for (int i = 0; i < totalpages; i++)
        {
            GameObject obj = GameObject.Instantiate(TogglePrefab);
            obj.transform.SetParent(LayoutToggle, false);
            Toggle toggle = obj.GetComponent<Toggle>();
            toggle.group = toggleGroup;
            // Only the first tab starts on, matching curPage 0; the show and hide lists are set
            // once here from that state.
            toggle.isOn = i == 0;
            ToggleGroupManager manager = toggle.GetComponent<ToggleGroupManager>();
            Array.ForEach(manager.showWhenIsOn, g => g.gameObject.SetActive(toggle.isOn));
            Array.ForEach(manager.hideWhenIsOn, g => g.gameObject.SetActive(!toggle.isOn));
            GameObjTool.GetTheChildComponent<Text>(toggle.gameObject, "RoomNameOff").text = config.RoomName;
            GameObjTool.GetTheChildComponent<Text>(toggle.gameObject, "RoomNameOn").text = config.RoomName;
            // Pads the one-based tab number to two digits: i = 0 gives "01", and i = 9 gives "10".
            string numberStr = (i + 1).ToString();
            numberStr = numberStr.Length > 1 ? numberStr : string.Format("0{0}", numberStr);
            GameObjTool.GetTheChildComponent<Text>(toggle.gameObject, "RoomNumberOff").text = numberStr;
            GameObjTool.GetTheChildComponent<Text>(toggle.gameObject, "RoomNumberOn").text = numberStr;
            GameObjTool.GetTheChildComponent<Text>(toggle.gameObject, "TextCondition").text = string.Format("最低{0}倍",config.MinGun);

            // The loop index is passed as the event argument, and onToggle reads it back as the
            // area number.
            EventListener.Get(toggle.gameObject).SetEventHandle(TouchTypeController.OnClick, onToggle, null, i);
            ItemView view = toggle.transform.GetOrAddComponent<ItemView>();
            view.scrollRect = ScrollToggle;
        }
    }

    private int curPage = 0;    // 房间区域
    private void onToggle(GameObject gameObject, object eventData, params object[] args)
    {
        int index = int.Parse(args[0].ToString());
        // Clicking the tab that is already selected sends nothing; another tab switches curPage
        // and requests counts for its ten rooms at once.
        if (curPage == index) return;
        curPage = index;
        sendRefreshReq();
    }

    protected override void OnUpdate(float deltaTime)
    {
        refreshCount += deltaTime;
        // Each request resets refreshCount, so counts are requested about every 5 seconds and also
        // right after a tab change.
        if (refreshCount > refreshTime)
        {
            sendRefreshReq();
        }
        if(reqSitBlockCount > 0)
        {
            // Counts the block down and clamps it at 0 so that the check in onRoomClick sees
            // exactly 0 once it ends.
            reqSitBlockCount -= deltaTime;
            if(reqSitBlockCount <= 0)
            {
                reqSitBlockCount = 0;
            }
        }
    }

    private void onRoomClick(GameObject gameObject, object eventData, params object[] args)
    {
        // Ignores clicks within reqSitBlockTime (1 second) of the last enter request.
        if (reqSitBlockCount > 0)
        {
            return;
        }   
        int index = int.Parse(args[0].ToString());
        int configID = this.roomConfigId;  //当前房间的场次ID
        TGopherRoomConfig config = TGopherGameHelper.GetRow(configID);
        // 限制
        string errMsg = string.Empty;
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        // The gun-unlock check comes first, so when both checks fail only the unlock message
        // appears; either failure shows a message box and sends nothing.
        if (config.Unlock > player.UnLockGun)    // 解锁倍数限制
        {
            errMsg = string.Format("至少解锁{0}倍炮台才可进入游戏！", config.Unlock);
            
        }
        else if (config.LimitMinCurrency > player.Currency) // 最低房间要求
        {
            errMsg = "金币不足";
        }
        if (!string.IsNullOrEmpty(errMsg))
        {
            SingInstance<PanelManager>.Instance.OpenMsgBoxUI(errMsg, 10, EnumMsgBoxType.OK_CANCEL, null, null, null, null);
            return;
        }

        // 发送房间
        GameDefine.RoomConfigID = configID;
        // The room number sent is global across areas: area 2 (the third tab) with item index 3
        // gives 2 * 10 + 3 = 23.
        SingleLeon<NetWorkcCon>.Instance.SendEnterSiteReq(GameDefine.SiteId, curPage * totalRooms + index, -1);
        // Starts the block that OnUpdate counts down, so repeated clicks cannot send several enter
        // requests.
        reqSitBlockCount = reqSitBlockTime;
    }


    private List<RoomSelectItem> roomItemList = new List<RoomSelectItem>();
    // 发送请求
    private void sendRefreshReq()
    {
        // Asks for totalRooms counts starting at the current area's first global room, for example
        // rooms 20 to 29 when curPage is 2; refreshCount is reset whether or not an answer
        // arrives.
        Module.SendRoomUserCountDetailReq(this.roomConfigId, curPage * totalRooms, totalRooms);
        refreshCount = 0;
    }
    // 收到请求
    private void roomUserCountDetailAck(Msg msg)
    {
        sbyte[] userCountList = Module.GetRoomUserDetail();
        for (int i = 0; i < totalRooms; i++)
        {
            // Items are created on the first answer and only updated on later ones. Each keeps its
            // one-based label 1 to 10 in every area, and its click argument is the index 0 to 9.
            if (roomItemList.Count <= i)
            {
                GameObject obj = GameObject.Instantiate(RoomItemPrefab);
                obj.transform.SetParent(LayoutRoom, false);
                RoomSelectItem item = obj.GetOrAddComponent<RoomSelectItem>();
                // Items at index 4 and above get a VIP requirement of 3; earlier items get 0.
                item.SetItemView(i + 1, userCountList[i], i>3 ? 3 : 0); //vip极场从索引为4开始
                EventListener.Get(item.gameObject).SetEventHandle(TouchTypeController.OnClick, onRoomClick, null, i);
                ItemView view = item.transform.GetOrAddComponent<ItemView>();
                view.scrollRect = ScrollRoom;
                roomItemList.Add(item);
            }
            else
            {
                roomItemList[i].SetItemView(i + 1, userCountList[i], i>3 ? 3 : 0); //vip极场从索引为4开始
            }
        }
    }
}
