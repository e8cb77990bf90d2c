/*
 * Drives a four-seat room UI. On Start it builds a seat for every player already in the room
 * module, then listens for join, leave and currency notifications to keep each seat's views in
 * step. Seat child objects are found lazily by name through the cached array properties and
 * indexed by the player's client seat, which is also the key of dicSeatCtrls.
 * createPlayerByRoomPlayer loads a seat prefab, attaches a controller type chosen by whether the
 * player is the local one, and turns on the seat and data panels; playerLeave reverses those panel
 * toggles and notifies the stored controller. Listeners added in Start are removed in OnDestroy.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FdPlayersertyItem : MonoBehaviour
{
    /// <summary>
    /// Per-seat root transforms named "site0" to "site3", filled on the first access of SeatArray;
    /// most other per-seat lookups search under these roots.
    /// </summary>
    private RectTransform[] seatArray;
    private RectTransform[] waitArray;
    private RectTransform[] playerDataArray;
    /// <summary>
    /// Maps a client seat index to the controller attached in createPlayerByRoomPlayer; playerLeave
    /// and GetSiteCtrlBySiteId read it.
    /// </summary>
    private Dictionary<int, FcSiteCtrlItem> dicSeatCtrls = new Dictionary<int, FcSiteCtrlItem>();
    /// <summary>
    /// Size of every per-seat array. Seat indices from GetClientSeat are used directly as array
    /// indices, so they must fall in 0..3.
    /// </summary>
    private int playerCount = 4;
    private Text[] txtIntegral;
    private Text[] txtBullet;
    private Text[] txtGold;
    private Text[] txtJiangquan;
    private Image[] headIcon;
    private Text[] txtDiamond;
    private GameObject rectFreeRoom;
    private GameObject rectRewardRoom;
    private Text txtFreeIntegral;
    private Text txtRewardIntegral;
    private Text txtRewardBullet;
    /// <summary>
    /// Set once in Awake from the room config row; createPlayerByRoomPlayer uses it to pick which
    /// panels to show.
    /// </summary>
    private EnumFishingRoomType roomType;
    private RectTransform[] SeatArray
    {
        get
        {
            if (seatArray == null)
            {
                seatArray = new RectTransform[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    // The child name is built from the index, e.g. i = 2 searches for "site2".
                    seatArray[i] = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, string.Format("site{0}", i));
                }
            }
            return seatArray;
        }
    }
    private RectTransform[] WaitArray
    {
        get
        {
            if (waitArray == null)
            {
                waitArray = new RectTransform[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    waitArray[i] = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, string.Format("AwaitPlayer{0}", i));
                }
            }
            return waitArray;
        }
    }
    private RectTransform[] PlayerDataArray
    {
        get
        {
            if (playerDataArray == null)
            {
                playerDataArray = new RectTransform[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    // Transform.Find with a plain name searches only direct children of the seat,
                    // unlike the GameObjTool lookups used elsewhere.
                    playerDataArray[i] = SeatArray[i].Find("PlayerData") as RectTransform;
                }
            }
            return playerDataArray;
        }
    }
    private Text[] TxtIntegral
    {
        get
        {
            if (txtIntegral == null)
            {
                txtIntegral = new Text[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    txtIntegral[i] = GameObjTool.GetTheChildComponent<Text>(SeatArray[i].gameObject, "txtIntegral");
                }
            }
            return txtIntegral;
        }
    }
    private Text[] TxtBullet
    {
        get
        {
            if (txtBullet == null)
            {
                txtBullet = new Text[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    txtBullet[i] = GameObjTool.GetTheChildComponent<Text>(SeatArray[i].gameObject, "txtBullet");
                }
            }
            return txtBullet;
        }
    }
    private Text[] TxtGold
    {
        get
        {
            if (txtGold == null)
            {
                txtGold = new Text[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    txtGold[i] = GameObjTool.GetTheChildComponent<Text>(SeatArray[i].gameObject, "txtGold");
                    // Builds a punch-scale tween (30% scale, 0.2 s, 10 vibrations) that is paused
                    // and not auto-killed. onPlayerCurrencyChanged can then replay the stored
                    // tween with DORestart each time gold rises.
                    txtGold[i].transform.DOPunchScale(Vector3.one*0.3f, 0.2f, 10, 1).SetAutoKill(false).Pause();
                }
            }
            return txtGold;
        }
    }
    private Text[] TxtJiangquan
    {
        get
        {
            if (txtJiangquan == null)
            {
                txtJiangquan = new Text[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    txtJiangquan[i] = GameObjTool.GetTheChildComponent<Text>(SeatArray[i].gameObject, "txtJiangquan");
                    // The same reusable, paused punch tween as the gold text.
                    txtJiangquan[i].transform.DOPunchScale(Vector3.one*0.3f, 0.2f, 10, 1).SetAutoKill(false).Pause();
                }
            }
            return txtJiangquan;
        }
    }
    private Image[] HeadIcon
    {
        get
        {
            if (headIcon == null)
            {
                headIcon = new Image[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    headIcon[i] = GameObjTool.GetTheChildComponent<Image>(SeatArray[i].gameObject, "HeadIcon (1)");
                    // The same reusable, paused punch tween as the gold text.
                    headIcon[i].transform.DOPunchScale(Vector3.one*0.3f, 0.2f, 10, 1).SetAutoKill(false).Pause();
                }
            }
            return headIcon;
        }
    }
    private Text[] TxtDiamond
    {
        get
        {
            if (txtDiamond == null)
            {
                txtDiamond = new Text[playerCount];
                for (int i = 0; i < playerCount; i++)
                {
                    txtDiamond[i] = GameObjTool.GetTheChildComponent<Text>(SeatArray[i].gameObject, "txtDiamond");
                }
            }
            return txtDiamond;
        }
    }
    private GameObject RectFreeRoom
    {
        get
        {
            if (rectFreeRoom == null)
            {
                // Cached after the first lookup. Unity's null check also reports a destroyed
                // object as null, so the getter repeats the lookup in that case.
                rectFreeRoom = GameObjTool.FindTheChild(gameObject, "rectFreeRoom").gameObject;
            }
            return rectFreeRoom;
        }
    }
    private GameObject RectRewardRoom
    {
        get
        {
            if (rectRewardRoom == null)
            {
                rectRewardRoom = GameObjTool.FindTheChild(gameObject, "rectRewardRoom").gameObject;
            }
            return rectRewardRoom;
        }
    }
    private Text TxtFreeIntegral
    {
        get
        {
            if (txtFreeIntegral == null)
            {
                txtFreeIntegral = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtFreeIntegral");
            }
            return txtFreeIntegral;
        }
    }
    private Text TxtRewardIntegral
    {
        get
        {
            if (txtRewardIntegral == null)
            {
                txtRewardIntegral = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtRewardIntegral");
            }
            return txtRewardIntegral;
        }
    }
    private Text TxtRewardBullet
    {
        get
        {
            if (txtRewardBullet == null)
            {
                txtRewardBullet = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtRewardBullet");
            }
            return txtRewardBullet;
        }
    }
    
    
    protected RoomPlayModule Module
    {
        get
        {

            // Fetched from the manager on first use and then cached, so the first access in Start
            // performs the lookup.
            if (module == null)
                module = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
            return module;
        }
    }
    private RoomPlayModule module;

    void Awake()
    {
        // Awake runs before Start, so roomType is set before the initial players are created.
        roomType = (EnumFishingRoomType) TGopherGameHelper.GetRow(GameDefine.RoomConfigID).Type;
    }
    
    void Start()
    {
        //初始化玩家
        foreach (var player in Module.RoomPlayerList)
        {
            // Players present before this UI starts are created here; later arrivals come through
            // playerJoin.
            createPlayerByRoomPlayer(player);
        }
        //监听通知
        SingInstance<MsgCenter>.Instance.AddListener(GameNotify.ROOM_PLAYER_JOIN, playerJoin);
        SingInstance<MsgCenter>.Instance.AddListener(GameNotify.ROOM_PLAYER_LEAVE, playerLeave);
        SingInstance<MsgCenter>.Instance.AddListener(GameNotify.ROOM_PLAYER_CURRENCY_CHANGED, onPlayerCurrencyChanged);
        SingInstance<MsgCenter>.Instance.AddListener(GameNotify.ROOM_MATCH_GAME_INTEGRAL, onMatchGameIntegral);
        SingInstance<MsgCenter>.Instance.AddListener(GameNotify.ROOM_MATCH_BULLETS_LEFT, onMatchBulletsLeft);
        SingInstance<MsgCenter>.Instance.AddListener(GameNotify.ROOM_PLAYER_DIAMOND_CHANGED, onPlayerDiamondChanged);
        // Registered with a string key rather than a GameNotify constant; OnDestroy removes it
        // with the same string.
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_ITEM_CHANGED", onUpdateJiangquan);
    }
    void OnDestroy()
    {
        //移除通知
        SingInstance<MsgCenter>.Instance.RemoveListener(GameNotify.ROOM_PLAYER_JOIN, playerJoin);
        SingInstance<MsgCenter>.Instance.RemoveListener(GameNotify.ROOM_PLAYER_LEAVE, playerLeave);
        SingInstance<MsgCenter>.Instance.RemoveListener(GameNotify.ROOM_PLAYER_CURRENCY_CHANGED, onPlayerCurrencyChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener(GameNotify.ROOM_MATCH_GAME_INTEGRAL, onMatchGameIntegral);
        SingInstance<MsgCenter>.Instance.RemoveListener(GameNotify.ROOM_MATCH_BULLETS_LEFT, onMatchBulletsLeft);
        SingInstance<MsgCenter>.Instance.RemoveListener(GameNotify.ROOM_PLAYER_DIAMOND_CHANGED,
            onPlayerDiamondChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_ITEM_CHANGED", onUpdateJiangquan);
    }

    private void onUpdateJiangquan(Msg msg)
    {
        // Reads the local player's gift item count. A missing item is shown as "0".
        ItemInfo itemInfo = SingleLeon<GameMainController>.Instance.Player.GetItem((int)EnumItemFrom.GameItem_1, (int)EnumItemGame.GameItem_Gift);
        // The seat comes from GameDefine.playerSelfData, which createPlayerByRoomPlayer sets for
        // the local player, so that call must have run before this message arrives.
        TxtJiangquan[GameDefine.playerSelfData.GetClientSeat()].text = itemInfo == null ? "0" : itemInfo.ItemCount.ToString();
    }
    /// <summary>
    /// 更新金币
    /// </summary>
    /// <param name="msg"></param>
    private void onPlayerCurrencyChanged(Msg msg)
    {
        var player = msg.Sender as RoomPlayer;
        // This is an unboxing cast, so the message must hold a boxed long; any other boxed type
        // throws.
        var oldValue = (long)msg["OldValue"];
        // Negative values are shown as 0, e.g. NewValue -50 displays "0".
        var newValue = System.Math.Max((long)msg["NewValue"], 0L);
        // Compares against the clamped value, so only a real rise plays the punch. For example,
        // 100 to 150 replays it, 150 to 100 only updates the text, and 0 to -5 does neither beyond
        // showing "0".
        if (oldValue < newValue)
        {
            TxtGold[player.GetClientSeat()].transform.DOPause();
            // DORestart replays the stored tween that TxtGold built on this text's transform.
            TxtGold[player.GetClientSeat()].transform.DORestart();
        }
       

        TxtGold[player.GetClientSeat()].text = newValue.ToString();
    }
    /// <summary>
    /// 更新竞技积分
    /// </summary>
    /// <param name="msg"></param>
    private void onMatchGameIntegral(Msg msg)
    {
    }
    /// <summary>
    /// 更新剩余子弹
    /// </summary>
    /// <param name="msg"></param>
    private void onMatchBulletsLeft(Msg msg)
    {
        var player = msg.Sender as RoomPlayer;
        var newValue = System.Math.Max((int)msg["NewValue"], 0);
    }
    /// <summary>
    /// 更新钻石
    /// </summary>
    /// <param name="msg"></param>
    private void onPlayerDiamondChanged(Msg msg)
    {
    }

    void playerJoin(Msg msg)
    {
        // The joining player comes under the "Player" key, not as the Sender that the currency
        // messages use.
        var player = msg["Player"] as RoomPlayer;
        createPlayerByRoomPlayer(player);
    }

    void playerLeave(Msg msg)
    {
        var player = msg["Player"] as RoomPlayer;
        var seat = player.GetClientSeat();//获取该玩家所在座位id，自己是固定的
        // Hides the seat, shows the waiting placeholder and hides the data panel, which is the
        // reverse of the end of createPlayerByRoomPlayer.
        SeatArray[seat].gameObject.SetActive(false);
        WaitArray[seat].gameObject.SetActive(true);
        PlayerDataArray[seat].gameObject.SetActive(false);
        // The dictionary indexer throws if no controller was stored for this seat, so a leave must
        // follow a join for the same seat.
        dicSeatCtrls[seat].PlayerLeave();
    }

    void createPlayerByRoomPlayer(RoomPlayer player)
    {
        // The gold text's parent is switched on for Common and RewardMatch rooms and left
        // untouched for FreeMatch.
        var goldObj = TxtGold[player.GetClientSeat()].transform.parent.gameObject;//其他玩家暂时类金币的父节点
        //根据房间类型，处理房间显示
        switch (roomType)
        {
            case EnumFishingRoomType.Common:
                if(!goldObj.activeSelf) goldObj.SetActive(true);
                break;
            // In FreeMatch and RewardMatch, only the local player fills the shared reward panel
            // with bullets left and match integral. The two cases differ only in whether the gold
            // parent is shown.
            case EnumFishingRoomType.FreeMatch:
                //不是自己不处理
                if (!player.IsPlayerself())
                {
                    break;
                }
                TxtRewardBullet.text = player.BulletsLeft.ToString();
                TxtRewardIntegral.text = player.GameIntegral.ToString();
                RectRewardRoom.SetActive(true);
                break;
            case EnumFishingRoomType.RewardMatch:
                if(!goldObj.activeSelf) goldObj.SetActive(true);
                //不是自己不处理
                if (!player.IsPlayerself())
                {
                    break;
                }
                TxtRewardBullet.text = player.BulletsLeft.ToString();
                TxtRewardIntegral.text = player.GameIntegral.ToString();
                RectRewardRoom.SetActive(true);
                break;
        }


        var sitePrefabPath = string.Empty;
        var siteType = typeof (FcSiteCtrlItem);
        var clientSeat = player.GetClientSeat();
        // The local player gets the SelfSite prefab with FcSiteSelfITem; other players get
        // FcSiteOtherItem and one of two prefabs chosen by seat.
        if (player.IsPlayerself())
        {
            sitePrefabPath = "UISpawnitem/SelfSite";
            siteType = typeof(FcSiteSelfITem);
        }
        else
        {
                //紫色的0和1 粉色的2和3
                if (clientSeat > 1)
                {
                    sitePrefabPath = "UISpawnitem/OtherSite_2_3";
                }
                else
                {
                    sitePrefabPath = "UISpawnitem/OtherSite_0_1";
                }
                siteType = typeof(FcSiteOtherItem);
        }
        var sitePrefab = SingInstance<ResourceManager>.Instance.LoadPrefab(sitePrefabPath);
        var siteGo = Object.Instantiate(sitePrefab).transform;
        siteGo.SetParent(SeatArray[clientSeat], false);
        // Moved to the first sibling position so it renders behind the seat's existing UI
        // children.
        siteGo.SetSiblingIndex(0);
        // AddComponent uses the Type chosen above; the cast to the FcSiteCtrlItem base lets both
        // subtypes be stored and called alike.
        var siteCtrl = siteGo.gameObject.AddComponent(siteType) as FcSiteCtrlItem;
        TxtGold[player.GetClientSeat()].text = player.Currency.ToString();

        if (player.IsPlayerself())
        {
            // Records the local player globally; onUpdateJiangquan later reads its seat from here.
            GameDefine.playerSelfData = player;
            transform.parent.GetComponent<GopherCommonUI>().SetValue();

            // Goes three parents up from the gold text to reach the node holding "Bg2" and "Bg".
            // It hides "Bg" and shows "Bg2".
            var replace = TxtGold[player.GetClientSeat()].transform.parent.transform.parent.transform.parent.Find("Bg2")
                .gameObject;
            replace.transform.parent.Find("Bg").gameObject.SetActive(false);
            
            replace.gameObject.SetActive(true);
            // Repoints this seat's cached gold text to the one inside Bg2, so later gold updates
            // for the local seat write there.
            TxtGold[player.GetClientSeat()] =
                replace.transform.Find("Gold/txtGold").GetComponent<Text>();
            TxtGold[player.GetClientSeat()].text = player.Currency.ToString();
            ItemInfo itemInfo = SingleLeon<GameMainController>.Instance.Player.GetItem((int)EnumItemFrom.GameItem_1, (int)EnumItemGame.GameItem_Gift);

            TxtJiangquan[player.GetClientSeat()].text = itemInfo == null ? "0" : itemInfo.ItemCount.ToString();//同步自己得奖券
        }

        // The sprite is taken from the Image on a loaded prefab. Head is formatted to two digits,
        // e.g. Head 7 loads "UI/HeadIcon/headIcon_07".
        HeadIcon[player.GetClientSeat()].sprite = SingInstance<ResourceManager>.Instance
            .LoadPrefab("UI/HeadIcon/" +
                        string.Format(string.Format("headIcon_{0:d2}", player.Head)))
            .GetComponent<Image>().sprite;
        SeatArray[clientSeat].gameObject.SetActive(true);
        WaitArray[clientSeat].gameObject.SetActive(false);
        PlayerDataArray[clientSeat].gameObject.SetActive(true);
        // Keyed by client seat, the same key that playerLeave and GetSiteCtrlBySiteId use.
        dicSeatCtrls[clientSeat] = siteCtrl;
        siteCtrl.PlayerJoin(player);

    }
    public FcSiteCtrlItem GetSiteCtrlBySiteId(int siteId)
    {
        // Returns null instead of throwing when no controller is registered for the seat.
        return dicSeatCtrls.ContainsKey(siteId) ? dicSeatCtrls[siteId] : null;
    }
    /// <summary>
    /// 获得座位金币Text的坐标
    /// </summary>
    /// <param name="siteId"></param>
    /// <returns></returns>
    public Vector3 GetTxtGoldPosBySiteId(int siteId)
    {
        // Offsets the gold text's world position, e.g. a text at (2, 3, 0) gives (1.5, 2.2, 0).
        // siteId indexes the array directly, so it must be 0..3.
        return TxtGold[siteId].transform.position - new Vector3(0.5f, 0.8f, 0);
    }

    /// <summary>
    /// 获得座位奖券Text的坐标
    /// </summary>
    /// <param name="siteId"></param>
    /// <returns></returns>
    public Vector3 GetTxtJiangquanPosBySiteId(int siteId)
    {
        // Uses the same offset as the gold position, applied to the gift ticket text of the seat.
        return TxtJiangquan[siteId].transform.position - new Vector3(0.5f, 0.8f, 0);
    }

    /// <summary>
    /// 获得座位比赛积分Text的坐标
    /// </summary>
    /// <param name="siteId"></param>
    /// <returns></returns>
    public Vector3 GetTxtIntegralPosBySite(int siteId)
    {
        return Vector3.one;
    }
}
