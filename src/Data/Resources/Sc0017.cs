/*
 * Runs one seat's cannon station in a room. It tracks the seated player, builds cannon objects
 * under the rotate child, shows the gun multiplier and runs timed item effects. PlayerJoin must
 * run before Start, because Start reads roomPlayer to report the cannon's screen position,
 * register with the player and subscribe to gun messages. OnDestroy removes those subscriptions.
 * Item effects are name-started coroutines that set a flag and tell the cannons to turn the effect
 * on, wait the remaining milliseconds, then undo both. Update runs only in GopherScene; it calls
 * the subclass hook and applies queued item use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;

public class FcSiteCtrlItem : MonoBehaviour
{
    /// <summary>
    /// Set by PlayerJoin; Start, the message handlers and the coroutines dereference it.
    /// </summary>
    protected RoomPlayer roomPlayer;

    [HideInInspector]
    public Transform rotateT;

    Text txtGunMultiple;

    GameObject goEffectRage;

    GameObject goEffLocking;

    GameObject goEffMuiltiple;

    protected TGopherRoomConfig room;

    /// <summary>
    /// Starts at -1, so the first CreateCannoById call with any real id clears the list and the
    /// rotate children.
    /// </summary>
    protected int cannonId = -1;

    /// <summary>
    /// Index 0 is the main cannon, which lock, frozen, rage and multiple target. The clone effect
    /// appends extra cannons after it.
    /// </summary>
    protected List<CanPotItem> cannons = new List<CanPotItem>();

    protected const int toSecond = 1000;

    /// <summary>
    /// Milliseconds between shots, recomputed by the rage coroutine from the shoot rate.
    /// </summary>
    public ulong bulletShootCD;

    protected bool isLock;

    public bool isFrozen;

    protected bool isRage;

    protected bool isAuto;

    protected bool isClone;

    protected bool isMuiltiple;

    protected bool isPenetrate;

    /// <summary>
    /// 1 while the clone effect runs, 0 otherwise.
    /// </summary>
    protected int lockCannonIndex;

    /// <summary>
    /// Payload of the last lock use, kept so CancelAllItemState can find the item config to switch
    /// off.
    /// </summary>
    Dictionary<string, object> lockItem;

    Dictionary<string, object> cloneItem;

    Dictionary<string, object> muiltipleItem;

    protected LasEffect laserGunEffect;

    Text TxtGunMultiple
    {
        get
        {
            if (object.ReferenceEquals(txtGunMultiple, null))
            {
                txtGunMultiple = transform.Find("txtGunMultiple").GetComponent<Text>();
            }
            return txtGunMultiple;
        }
    }

    GameObject GoEffectRage
    {
        get
        {
            if (object.ReferenceEquals(goEffectRage, null))
            {
                goEffectRage = transform.Find("eff_rage").gameObject;
            }
            return goEffectRage;
        }
    }

    GameObject GoEffLocking
    {
        get
        {
            if (object.ReferenceEquals(goEffLocking, null))
            {
                goEffLocking = GameObjTool.FindTheChild(gameObject, "eff_locking").gameObject;
            }
            return goEffLocking;
        }
    }

    GameObject GoEffMuiltiple
    {
        get
        {
            if (object.ReferenceEquals(goEffMuiltiple, null))
            {
                goEffMuiltiple = GameObjTool.FindTheChild(gameObject, "eff_Double").gameObject;
            }
            return goEffMuiltiple;
        }
    }

    protected bool IsOpen { get; set; }

    void Awake()
    {
        room = TGopherGameHelper.GetRow(GameDefine.RoomConfigID);
        OnAwake();
    }

    void Start()
    {
        rotateT = transform.Find("rotate");
        // Converts the rotate pivot from world space to screen pixels and hands it to
        // RoomPlayModule under this player's client seat.
        Vector3 vector = SingleLeon<GameMainController>.Instance.MainCamera.WorldToScreenPoint(rotateT.position);
        SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>().SetCannoPosition(roomPlayer.GetClientSeat(), vector.x, vector.y);
        roomPlayer.SetFishingSite(this);
        // Both handlers compare the message sender with roomPlayer, so every station can listen to
        // the same messages.
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_PLAYER_GUN_CHANGED", onPlayerGunChanged);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_PLAYER_GUNVALUE_CHANGED", onPlayerGunValueChanged);
        TxtGunMultiple.text = roomPlayer.GunValue.ToString();
        OnStart();
    }

    public void UseItem(TItemConfig item, ulong leftTime, RoomPlayer player)
    {
        // Converts the config's Effect value by name, ignoring case. Enum.Parse throws if no enum
        // name matches.
        EnumItemEffectType enumItemEffectType = (EnumItemEffectType)Enum.Parse(typeof(EnumItemEffectType), item.Effect.ToString(), true);
        // Payload read by each coroutine: Item is the config, Time is the remaining milliseconds,
        // and player is the item's user.
        Dictionary<string, object> value = new Dictionary<string, object>
        {
            { "Item", item },
            { "Time", leftTime },
            { "player", player }
        };
        switch (enumItemEffectType)
        {
            case EnumItemEffectType.Lock:
                // Stopping by name before starting means reusing an effect restarts its timer with
                // the new leftTime instead of stacking. The stopped coroutine's end-of-effect
                // steps are skipped, but the new one sets the same state again.
                StopCoroutine("changeIsLock");
                StartCoroutine("changeIsLock", value);
                lockItem = value;
                break;
            case EnumItemEffectType.Frozen:
                StopCoroutine("changeIsFrozen");
                StartCoroutine("changeIsFrozen", value);
                break;
            case EnumItemEffectType.Rage:
                StopCoroutine("changeIsRage");
                StartCoroutine("changeIsRage", value);
                break;
            case EnumItemEffectType.Cloned:
                StopCoroutine("changeIsClone");
                StartCoroutine("changeIsClone", value);
                // Clone clears the lock flag. The lock coroutine keeps running and turns the lock
                // state off itself when its time ends.
                if (isLock)
                {
                    isLock = false;
                }
                cloneItem = value;
                break;
            case EnumItemEffectType.Muiltiple:
                muiltipleItem = value;
                StopCoroutine("changeIsMuiltiple");
                StartCoroutine("changeIsMuiltiple", value);
                break;
        }
    }

    /// <summary>
    /// Ends lock, clone, auto fire and multiple at once. Frozen and rage are not touched, so they
    /// run until their timers end.
    /// </summary>
    public void CancelAllItemState()
    {
        if (isLock)
        {
            StopCoroutine("changeIsLock");
            isLock = false;
            // lockItem is always set whenever isLock can be true, because the lock coroutine is
            // started only next to the assignment in UseItem.
            TItemConfig item = lockItem["Item"] as TItemConfig;
            cannons[0].OnUseItem(item, false);
            GoEffLocking.SetActive(false);
        }
        if (isClone)
        {
            StopCoroutine("changeIsClone");
            isClone = false;
            lockCannonIndex = 0;
            TItemConfig item2 = cloneItem["Item"] as TItemConfig;
            if ((cloneItem["player"] as RoomPlayer).IsPlayerself())
            {
                GameDefine.IsClone = false;
            }
            foreach (CanPotItem cannon in cannons)
            {
                cannon.OnUseItem(item2, false);
            }
        }
        if (isAuto)
        {
            // Flips auto fire to false, pushes that to the main cannon and broadcasts
            // ROOM_AUTO_FIRE_CHANGE with Auto false.
            isAuto = !isAuto;
            cannons[0].isAuto = isAuto;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_AUTO_FIRE_CHANGE", this, null, new Dictionary<string, object>
            {
                { "Auto", isAuto }
            });
        }
        if (isMuiltiple)
        {
            StopCoroutine("changeIsMuiltiple");
            isMuiltiple = false;
            TItemConfig item3 = muiltipleItem["Item"] as TItemConfig;
            cannons[0].OnUseItem(item3, false);
            GoEffMuiltiple.SetActive(false);
        }
    }

    IEnumerator changeIsLock(object param)
    {
        Dictionary<string, object> para = param as Dictionary<string, object>;
        TItemConfig item = para["Item"] as TItemConfig;
        // Time is parsed via its string form, so any boxed numeric type works. For example, 15000
        // ms waits 15 seconds below.
        ulong leftTime = ulong.Parse(para["Time"].ToString());
        JArray array = item.EffectParam;
        isLock = true;
        cannons[0].OnUseItem(item, true);
        GoEffLocking.SetActive(true);
        yield return new WaitForSeconds((float)leftTime * 1f / 1000f);
        isLock = false;
        cannons[0].OnUseItem(item, false);
        GoEffLocking.SetActive(false);
    }

    IEnumerator changeIsFrozen(object param)
    {
        Dictionary<string, object> para = param as Dictionary<string, object>;
        TItemConfig item = para["Item"] as TItemConfig;
        ulong leftTime = ulong.Parse(para["Time"].ToString());
        JArray array = item.EffectParam;
        isFrozen = true;
        // Mirrors the frozen state into the global GameDefine.Isthaw for the time of the effect.
        GameDefine.Isthaw = true;
        cannons[0].OnUseItem(item, true);
        Debug.LogError((float)leftTime * 1f / 1000f);
        yield return new WaitForSeconds((float)leftTime * 1f / 1000f);
        isFrozen = false;
        GameDefine.Isthaw = false;
        cannons[0].OnUseItem(item, false);
    }

    IEnumerator changeIsRage(object param)
    {
        Dictionary<string, object> para = param as Dictionary<string, object>;
        TItemConfig item = para["Item"] as TItemConfig;
        ulong leftTime = ulong.Parse(para["Time"].ToString());
        JArray array = item.EffectParam;
        RoomPlayer player = para["player"] as RoomPlayer;
        // Rage multiplier comes from the last VIP config row whose Level equals the seat player's
        // VIP level. Last throws if no row matches.
        double speedMul = System.Linq.Enumerable.Last<TVipConfig>(System.Linq.Enumerable.ToList<TVipConfig>(System.Linq.Enumerable.Where<TVipConfig>(TVConfigHelper.DataMap.Values, (TVipConfig a) => a.Level == roomPlayer.VIPLevel))).VIPRage;
        Debug.LogError(speedMul);
        isRage = true;
        // The global fire timing changes only when the item's user is the local player: 0.15
        // during rage and 0.3 afterwards.
        if (player.UserID == SingleLeon<GameMainController>.Instance.Player.UserID)
        {
            GameDefine.timelong = 0.15f;
            GameDefine.resetTime = 0.15f;
        }
        // Cooldown in milliseconds is 1000 / (rate * multiplier), with the divisor truncated to
        // ulong. For example, rate 5 with multiplier 2 gives 1000 / 10 = 100 ms, and the reset
        // after rage gives 1000 / 5 = 200 ms.
        bulletShootCD = 1000uL / (ulong)((isPenetrate ? GameDefine.PenetrateBulletShootRate : GameDefine.NormalBulletShootRate) * speedMul);
        cannons[0].OnUseItem(item, true);
        // The locking effect is hidden while the rage effect shows.
        GoEffLocking.SetActive(false);
        GoEffectRage.SetActive(true);
        yield return new WaitForSeconds((float)leftTime * 1f / 1000f);
        bulletShootCD = 1000uL / (ulong)(isPenetrate ? GameDefine.PenetrateBulletShootRate : GameDefine.NormalBulletShootRate);
        if (player.UserID == SingleLeon<GameMainController>.Instance.Player.UserID)
        {
            GameDefine.timelong = 0.3f;
            GameDefine.resetTime = 0.3f;
        }
        isRage = false;
        GameDefine.IsRage = false;
        cannons[0].OnUseItem(item, false);
        GoEffectRage.SetActive(false);
    }

    IEnumerator changeIsClone(object param)
    {
        Dictionary<string, object> paras = param as Dictionary<string, object>;
        TItemConfig item = paras["Item"] as TItemConfig;
        RoomPlayer player = paras["player"] as RoomPlayer;
        ulong leftTime = ulong.Parse(paras["Time"].ToString());
        JArray array = item.EffectParam;
        JToken para = array[0];
        // VIPDivide for the seat player's VIP level sets how many clone cannons appear beside the
        // main one.
        TVipConfig tvip = System.Linq.Enumerable.Last<TVipConfig>(System.Linq.Enumerable.ToList<TVipConfig>(System.Linq.Enumerable.Where<TVipConfig>(TVConfigHelper.DataMap.Values, (TVipConfig a) => a.Level == roomPlayer.VIPLevel)));
        int count = tvip.VIPDivide;
        // Ensures count + 1 cannons exist. For example, count 2 with only the main cannon creates
        // indices 1 and 2. Because the id is unchanged, CreateCannoById appends rather than
        // clearing.
        if (cannons.Count < count + 1)
        {
            for (int i = cannons.Count; i <= count; i++)
            {
                CreateCannoById(roomPlayer.CannoId, true);
            }
        }
        int dis = 100;
        // Clones are spaced 100 units apart and centred. For count 3, startX is -100, so cannons
        // 1..3 sit at x -100, 0 and 100 with y 20. Any cannons beyond count + 1 continue to the
        // right.
        float startX = (float)(count - 1) * 0.5f * (float)(-dis);
        for (int i = 1; i < cannons.Count; i++)
        {
            cannons[i].SetPosition(new Vector3(startX + (float)(dis * (i - 1)), 20f, 0f));
        }
        isClone = true;
        if (player.UserID == SingleLeon<GameMainController>.Instance.Player.UserID)
        {
            GameDefine.IsClone = true;
        }
        // During clone, index 1 is marked as the lock cannon; the end of the effect sets it back
        // to 0.
        lockCannonIndex = 1;
        foreach (CanPotItem cannon in cannons)
        {
            cannon.OnUseItem(item, true);
        }
        yield return new WaitForSeconds((float)leftTime * 1f / 1000f);
        isClone = false;
        if (player.UserID == SingleLeon<GameMainController>.Instance.Player.UserID)
        {
            GameDefine.IsClone = false;
        }
        lockCannonIndex = 0;
        foreach (CanPotItem cannon2 in cannons)
        {
            cannon2.OnUseItem(item, false);
        }
    }

    IEnumerator changeIsMuiltiple(object param)
    {
        Dictionary<string, object> para = param as Dictionary<string, object>;
        TItemConfig item = para["Item"] as TItemConfig;
        ulong leftTime = ulong.Parse(para["Time"].ToString());
        JArray array = item.EffectParam;
        isMuiltiple = true;
        cannons[0].OnUseItem(item, true);
        // Switching off and then on re-enables the effect object even when it was already active.
        GoEffMuiltiple.SetActive(false);
        GoEffMuiltiple.SetActive(true);
        yield return new WaitForSeconds((float)leftTime * 1f / 1000f);
        isMuiltiple = false;
        cannons[0].OnUseItem(item, false);
        GoEffMuiltiple.SetActive(false);
    }

    /// <summary>
    /// Called every frame in GopherScene; queued item use is handed to RoomPlayer only when the
    /// queue has entries.
    /// </summary>
    void checkItemUsingInfo()
    {
        if (roomPlayer.ItemUsingQueue.Count > 0)
        {
            roomPlayer.ApplyItemUsingInfo();
        }
    }

    protected virtual void OnAwake()
    {
    }

    protected virtual void OnStart()
    {
    }

    /// <summary>
    /// A new id clears the list and the children under rotateT; the same id appends another cannon.
    /// The same FirePort prefab is loaded for every id. The new CanPotItem gets the current count
    /// as its index, and only the first cannon inherits auto fire.
    /// </summary>
    protected void CreateCannoById(int cannoId, bool isPlayer)
    {
        if (this.cannonId != cannoId)
        {
            this.cannonId = cannoId;
            cannons.Clear();
            GameObjTool.ClearChildren(rotateT);
        }
        string path = "FirePort/FirePort_00";
        GameObject original = SingInstance<ResourceManager>.Instance.LoadPrefab(path);
        Transform child = Instantiate(original).transform;
        child.SetParent(rotateT, false);
        child.localRotation = Quaternion.identity;
        child.localPosition = Vector3.zero;
        // The instance starts inactive; activating it is left to CanPotItem.
        child.gameObject.SetActive(false);
        CanPotItem canPotItem = new CanPotItem();
        canPotItem.Init(this, cannons.Count, isPlayer, child);
        cannons.Add(canPotItem);
        canPotItem.isAuto = (isAuto && cannons.Count == 1);
        if (isPlayer)
        {
            canPotItem.imgLock = Instantiate(transform.Find("imgLock"));
            canPotItem.imgLock.SetParent(transform);
            canPotItem.imgLock.localScale = Vector3.one;
            // For player cannons, the copied lock image scales from 10 down to 1 over one second.
            // Auto-kill is off, so the tween stays alive after it finishes.
            canPotItem.imgLock.DOScale(Vector3.one * 10f, 1f).From().SetEase(Ease.Linear)
                .SetAutoKill(false);
        }
    }

    void Update()
    {
        // Outside GopherScene, neither the subclass update nor queued item use runs.
        if (GameDefine.SceneType != EnumSceneType.GopherScene)
        {
            return;
        }
        OnUpdate();
        checkItemUsingInfo();
    }

    protected virtual void OnUpdate()
    {
    }

    void OnDestroy()
    {
        // The subclass release hook runs before the gun listeners are removed.
        OnRelease();
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_PLAYER_GUN_CHANGED", onPlayerGunChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_PLAYER_GUNVALUE_CHANGED", onPlayerGunValueChanged);
    }

    protected virtual void OnRelease()
    {
    }

    public void PlayerJoin(RoomPlayer player)
    {
        roomPlayer = player;
    }

    public void PlayerLeave()
    {
        // Destroying the object triggers OnDestroy, which unsubscribes the listeners.
        UnityEngine.Object.Destroy(gameObject);
    }

    void onPlayerGunValueChanged(Msg msg)
    {
        if (object.ReferenceEquals(roomPlayer, msg.Sender))
        {
            TxtGunMultiple.text = msg["NewValue"].ToString();
        }
    }

    void onPlayerGunChanged(Msg msg)
    {
        if (object.ReferenceEquals(roomPlayer, msg.Sender))
        {
            // For the local player, the main controller switches guns before the cannon object is
            // rebuilt.
            int num = (int)msg["GunId"];
            if (roomPlayer.IsPlayerself())
            {
                SingleLeon<GameMainController>.Instance.Player.SwitchGun(num);
            }
            CreateCannoById(num, roomPlayer.IsPlayerself());
        }
    }

    public void Fire()
    {
        if (cannons != null && cannons.Count > 0)
        {
            foreach (CanPotItem cannon in cannons)
            {
                cannon.PlayFire();
            }
        }
    }

    /// <summary>
    /// Returns null when idx is not less than the number of cannons.
    /// </summary>
    public CanPotItem GetCannoCtrl(int idx)
    {
        CanPotItem result = null;
        if (cannons.Count > idx)
        {
            result = cannons[idx];
        }
        return result;
    }

    /// <summary>
    /// The laser effect is created lazily on first use by any of the three firing helpers, and they
    /// all share it.
    /// </summary>
    protected void useLaserGun()
    {
        if (object.ReferenceEquals(laserGunEffect, null))
        {
            initLaserGun();
        }
        laserGunEffect.gameObject.SetActive(true);
        laserGunEffect.Cast();
    }

    protected void fireLaserGun()
    {
        if (object.ReferenceEquals(laserGunEffect, null))
        {
            initLaserGun();
        }
        laserGunEffect.Fire();
    }

    protected void otherFireLaserGun(int angle)
    {
        if (object.ReferenceEquals(laserGunEffect, null))
        {
            initLaserGun();
        }
        // The laser object is reactivated before its rotation is set and it fires.
        laserGunEffect.gameObject.SetActive(false);
        laserGunEffect.gameObject.SetActive(true);
        laserGunEffect.RectifyRotation((float)angle);
        laserGunEffect.Fire();
    }

    /// <summary>
    /// Assumes the laser already exists, so one of the lazy helpers must have run first;
    /// hideLaserGun has the same precondition.
    /// </summary>
    protected void rectifyLaserRotation(Vector3 pos)
    {
        laserGunEffect.RectifyRotation(pos);
    }

    protected void hideLaserGun()
    {
        laserGunEffect.gameObject.SetActive(false);
    }

    void initLaserGun()
    {
        GameObject original = SingInstance<ResourceManager>.Instance.LoadPrefab("Effect/Eff_LaserGun");
        GameObject gameObject = UnityEngine.Object.Instantiate(original);
        // Parenting with worldPositionStays false keeps the prefab's local layout relative to this
        // station.
        gameObject.transform.SetParent(transform, false);
        laserGunEffect = MethodManager.GetOrAddComponent<LasEffect>(gameObject);
    }
}
