/*
 * Runs the local player's seat in a fishing room. On start it registers message-center handlers,
 * and OnRelease removes the same set. Every frame it keeps cannon lock targets up to date, runs
 * the laser aim-and-fire sequence and turns cannon fire flags into shoot requests. Before each
 * shot onAutoReduceMult checks coins or bullets for the room type and may request a lower gun
 * value. When it refuses, all item states are cancelled and a relief message is broadcast, which
 * onOpenOrCloseRelief turns into a countdown panel. Gun value changes are sent to the server as
 * requests, not applied locally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class FcSiteSelfITem : FcSiteCtrlItem
{
    /// <summary>
    /// Each property below fills its field with a child lookup on first access and then reuses it.
    /// ReferenceEquals skips Unity's overloaded null check, so only a never-filled (or failed,
    /// null) field triggers a new lookup.
    /// </summary>
    Transform btnAdd;
    Transform btnSub;
    Transform btnShowGunSelect;
    RectTransform cannoTips;

    Transform BtnAdd
    {
        get
        {
            if (object.ReferenceEquals(btnAdd, null))
            {
                btnAdd = transform.Find("btnAdd");
            }
            return btnAdd;
        }
    }

    Transform BtnSub
    {
        get
        {
            if (object.ReferenceEquals(btnSub, null))
            {
                btnSub = transform.Find("btnSub");
            }
            return btnSub;
        }
    }

    Transform BtnShowGunSelect
    {
        get
        {
            if (object.ReferenceEquals(btnShowGunSelect, null))
            {
                btnShowGunSelect = transform.Find("btnShowGunSelect");
            }
            return btnShowGunSelect;
        }
    }

    RectTransform CannoTips
    {
        get
        {
            if(object.ReferenceEquals(cannoTips, null))
            {
                cannoTips = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "Canno_Tips");
            }
            return cannoTips;
        }
    }

    GameObject goRelief;
    GameObject GoRelief
    {
        get
        {
            if (object.ReferenceEquals(goRelief, null))
            {
                // The lookup result is dereferenced directly, so if no "relief" child is found,
                // reading .gameObject throws here.
                goRelief = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "relief").gameObject;
            }
            return goRelief;
        }
    }

    Button btnGetRelief;
    Button BtnGetRelief
    {
        get
        {
            if (object.ReferenceEquals(btnGetRelief, null))
            {
                btnGetRelief = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnGetRelief");
            }
            return btnGetRelief;
        }
    }

    Text txtReliefTimeCount;
    Text TxtReliefTimeCount
    {
        get
        {
            if (object.ReferenceEquals(txtReliefTimeCount, null))
            {
                txtReliefTimeCount = GameObjTool.GetTheChildComponent<Text>(gameObject, "reliefTimeCount");
            }
            return txtReliefTimeCount;
        }
    }

    Text txtReliefReady;
    Text TxtReliefReady
    {
        get
        {
            if (object.ReferenceEquals(txtReliefReady, null))
            {
                txtReliefReady = GameObjTool.GetTheChildComponent<Text>(gameObject, "reliefReady");
            }
            return txtReliefReady;
        }
    }

    RoomPlayModule module;
    RoomPlayModule Module
    {
        get
        {
            if (null == module)
            {
                // Resolved once from MsgModlManager and cached; CloneLockCheck reads the backing
                // field directly, which works because OnUpdate reads Module first.
                module = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
            }
            return module;
        }
    }

    /// <summary>
    /// Set to the server timestamp after each shoot request that OnUpdate sends, for either the
    /// single or the clone path.
    /// </summary>
    public ulong lastFireTimestamp;
    /// <summary>
    /// Seconds of laser aiming left. onTryUseLaserSuccess resets it to 10, and OnUpdate counts it
    /// down by Time.deltaTime while laserGunState is 2.
    /// </summary>
    float laserCountDown = 10.0f;

    /// <summary>
    /// Forge rows in DataMap's value order. onBtnChangeMult treats their Ids as consecutive DataMap
    /// keys, and onAutoReduceMult picks the last row in this order that passes its filter.
    /// </summary>
    List<TGopherGunForgeConfig> gunForgeList;
    /// <summary>
    /// Id of the forge row whose GunValue equals room.MinGun, used as the lower wrap bound in
    /// onBtnChangeMult. It is set only outside FreeMatch rooms, which is the only case where that
    /// method uses it.
    /// </summary>
    int idxMin;
    int laserGunState;//0关闭 1初始狀態 2發射狀態 
    /// <summary>
    /// Set to 0 when the panel is hidden, 1 while the countdown runs, and 2 when the countdown ends
    /// or no claims are left.
    /// </summary>
    int reliefState;

    protected override void OnAwake()
    {
        gunForgeList = TGopherGunForgeHelper.DataMap.Values.ToList();
        // room.MinGun must equal some row's GunValue; otherwise Find returns null and reading Id
        // throws.
        if (room.Type != (int)EnumFishingRoomType.FreeMatch)
        {
            idxMin = gunForgeList.Find(a => a.GunValue == room.MinGun).Id;
        }
    }

    /// <summary>
    /// Sets the shot interval in milliseconds as 1000 divided by the normal rate; a rate of 5 would
    /// give 200. It then builds the cannon, registers handlers, hooks up the buttons and requests
    /// the room's minimum gun value.
    /// </summary>
    protected override void OnStart()
    {
        ///子彈射速
        bulletShootCD = (ulong)(1000d / GameDefine.NormalBulletShootRate);
        CreateCannoById(roomPlayer.CannoId, true);
        var p = SingInstance<MsgCenter>.Instance;
        // Every listener added here has a matching RemoveListener in OnRelease. A new handler
        // needs both, or it stays registered after the seat is released.
        p.AddListener("CLIENT_PLAYER_CURRENCY_CHANGED", onPlayerCurrencyChanged);
        p.AddListener("CLIENT_PLAYER_DIAMOND_CHANGED", onPlayerDiamondChanged);
        p.AddListener("ROOM_TRYGET_RELIEF", onOpenOrCloseRelief);
        p.AddListener("CLIENT_RELIEF_REFRESH", onReliefReceived);
        p.AddListener("ROOM_AUTO_FIRE_CHANGE", onAutoChange);
        p.AddListener("ROOM_PENETRATE_FIRE_CHANGE", onPenetrateChange);
        p.AddListener("ROOM_TRY_USE_LASER", onTryUseLaser);
        p.AddListener("ROOM_TRY_USE_LASER_SUCCESS", onTryUseLaserSuccess);

        // Both buttons share one handler, which tells them apart only by the listener object's
        // name "btnSub".
        EventListener.Get(BtnSub).SetEventHandle(TouchTypeController.OnClick, onBtnChangeMult);
        EventListener.Get(BtnAdd).SetEventHandle(TouchTypeController.OnClick, onBtnChangeMult);
        EventListener.Get(BtnGetRelief).SetEventHandle(TouchTypeController.OnClick, onBtnGetRelief);

        long MinGun = room.MinGun;
        // Only a request is sent; roomPlayer.GunValue is not changed here.
        SingleLeon<NetWorkcCon>.Instance.SendGunValueChangeReq(MinGun);
    }
    
    void onBtnShowGunSelect(GameObject listener, object eventData, params object[] args)
    {
        // The gun-change panel is refused while a clone, lock or rage item is active, and a hint
        // message is shown instead.
        if (isClone || isLock || isRage)
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("道具持续期间不能更换炮台");
            return;
        }

        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.ChangeHammerUI);
    }

    void onBtnAutoFire(GameObject listener, object eventData, params object[] args)
    {
    }

    void onBtnGetRelief(GameObject listener, object eventData, params object[] args)
    {
        // The claim goes out as a request; the panel is hidden later when the
        // CLIENT_RELIEF_REFRESH message reaches onReliefReceived.
        var g = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
        g.SendReliefGoldFetchReq();
    }

    private void onPlayerDiamondChanged(Msg msg)
    {
        // Only changes for the local player with the Deal reason are applied. Delta is parsed from
        // its string form, so any numeric boxed type is accepted.
        if (object.ReferenceEquals(SingleLeon<GameMainController>.Instance.Player, msg.Sender) && (int)msg["Reason"] == (int)EnumPlayerDiamondChanged.Deal)
        {
            roomPlayer.DeltaDiamond(long.Parse(msg["Delta"].ToString()));
        }
    }

    private void onPlayerCurrencyChanged(Msg msg)
    {
        if (object.ReferenceEquals(SingleLeon<GameMainController>.Instance.Player, msg.Sender) && (int)msg["Reason"] == (int)EnumPlayerDiamondChanged.Deal)
        {
            roomPlayer.DeltaCurrency(long.Parse(msg["Delta"].ToString()));
        }

        // This block sits outside the sender check, so any currency message hides an open relief
        // panel. The requested gun is the lower of the room minimum and the unlocked gun; for
        // example, MinGun 100 and UnLockGun 50 request 50.
        if (GoRelief.activeSelf)
        {
            //流程不能改变
            long MinGun = Math.Min(room.MinGun, SingleLeon<GameMainController>.Instance.Player.UnLockGun);
            SingleLeon<NetWorkcCon>.Instance.SendGunValueChangeReq(MinGun);
            reliefState = 0;
            GoRelief.SetActive(false);
        }
    }
    
    protected override void OnRelease()
    {
        var p = SingInstance<MsgCenter>.Instance;
        p.RemoveListener("CLIENT_PLAYER_CURRENCY_CHANGED", onPlayerCurrencyChanged);
        p.RemoveListener("CLIENT_PLAYER_DIAMOND_CHANGED", onPlayerDiamondChanged);
        p.RemoveListener("ROOM_TRYGET_RELIEF", onOpenOrCloseRelief);
        p.RemoveListener("CLIENT_RELIEF_REFRESH", onReliefReceived);
        p.RemoveListener("ROOM_AUTO_FIRE_CHANGE", onAutoChange);
        p.RemoveListener("ROOM_PENETRATE_FIRE_CHANGE", onPenetrateChange);
        p.RemoveListener("ROOM_TRY_USE_LASER", onTryUseLaser);
        p.RemoveListener("ROOM_TRY_USE_LASER_SUCCESS", onTryUseLaserSuccess);
    }
    
    /// <summary>
    /// Finds the current row by roomPlayer.GunValue, falling back to the first row's Id, and steps
    /// the Id by one. It wraps at the room's bounds: with idxMin 3 and idxMax 7, pressing sub at 3
    /// gives 2, which wraps to 7, and pressing add at 7 wraps to 3.
    /// </summary>
    void onBtnChangeMult(GameObject listener, object eventData, params object[] args)
    {
        if (room.Type != (int)EnumFishingRoomType.FreeMatch)
        {
            GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
            long GunVal = player.GetPlayerGunVal(roomPlayer.CannoId);
            int idx;
            TGopherGunForgeConfig gunForgeConfig = gunForgeList.Find(a => a.GunValue == roomPlayer.GunValue);
            if (object.ReferenceEquals(gunForgeConfig, null))
            {
                idx = gunForgeList.First().Id;
            }
            else
            {
                idx = gunForgeConfig.Id;
            }

            // room.MaxGun must also match a row's GunValue, or reading Id from a null result
            // throws.
            int idxMax = gunForgeList.Find(a => a.GunValue == room.MaxGun).Id;
            Debug.Log($"onBtnChangeMult  roomMax:{room.MaxGun}  roomMin:{room.MinGun}");
            Debug.Log($"onBtnChangeMult  gunVal:{GunVal} idMax:{idxMax}  idMi:{idxMin}");

            if ("btnSub" == listener.name)
            {
                idx--;
            }
            else
            {
                idx++;
            }

            if (idx < idxMin)
            {
                idx = idxMax;
            }
            else if (idx > idxMax)
            {
                idx = idxMin;
            }
            Debug.Log($"onBtnChangeMult Req Idx :{idx}");

            // Every Id between idxMin and idxMax must exist as a DataMap key, or this indexer
            // throws.
            SingleLeon<NetWorkcCon>.Instance.SendGunValueChangeReq(TGopherGunForgeHelper.DataMap[idx].GunValue);
        }
    }

    /// <summary>
    /// 自动降倍：返回 true 表示需要继续射击(可能降倍了)，false表示不能射击（可能上报救济金了，也可能是大厅）
    /// fireCount 可以降多少倍
    /// </summary>
    /// <param name="tryFireCount"></param>
    /// <param name="fireCount"></param>
    /// <returns></returns>
    bool onAutoReduceMult(int tryFireCount, out int fireCount)
    {
        // For Common rooms the coins must cover the multiplier, then fireCount is floor(coins /
        // (gunVal × mult)), capped at tryFireCount and raised to at least 1. For example, coins
        // 250, gun 100, mult 1 and try 3 give 2, costing 200. With coins 50 the count rounds to 0,
        // is raised to 1, costs 100 and is refused.
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        int tmpMultipleHit = isMuiltiple == true ? player.MultipleHit : 1;
        bool couldFire = false;
        long coins = roomPlayer.Currency;
        long gunVal = roomPlayer.GunValue;
        int bulletsLeft = roomPlayer.BulletsLeft;
        EnumFishingRoomType roomType = (EnumFishingRoomType)room.Type;
        fireCount = tryFireCount;
        switch (roomType)
        {
            case EnumFishingRoomType.Common:
                //初级场能射击条件1，游戏币足够本次射击
                if (tmpMultipleHit > coins)
                {
                    couldFire = false;
                    break;
                }

                fireCount = Mathf.Min(Mathf.FloorToInt(coins / (gunVal * tmpMultipleHit * 1f)), tryFireCount);
                fireCount = Mathf.Max(fireCount, 1);
                long cost = gunVal * fireCount * tmpMultipleHit;
                if (cost > coins)
                {
                    couldFire = false;
                    break;
                }

                couldFire = true;
                break;
            // Free matches spend bullets instead of coins. For example, 5 bullets with a
            // multiplier of 2 and a try of 3 give floor(2.5) = 2 shots, and no bullets means no
            // fire.
            case EnumFishingRoomType.FreeMatch:
                fireCount = Mathf.Min(Mathf.FloorToInt((bulletsLeft * 1.0f) / tmpMultipleHit), tryFireCount);
                couldFire = fireCount > 0;
                break;
            case EnumFishingRoomType.RewardMatch:
                //条件自动射击——不足现阶段炮台倍数，游戏币还支持≥当前炮台倍数射击时，自动切至可满足游戏币支持(射击)的最大倍数射击(加至满足当前炮台倍数为回退条件)
                float near = Mathf.Min(room.MinGun, SingleLeon<GameMainController>.Instance.Player.UnLockGun);//对平衡炮倍数的场做简单调整
                fireCount = Mathf.Min(Mathf.FloorToInt((bulletsLeft * 1.0f) / tmpMultipleHit), tryFireCount);
                if (0 >= fireCount || coins < near * tmpMultipleHit)
                {
                    couldFire = false;
                    break;
                }

                couldFire = true;
                fireCount = Mathf.Min(fireCount, Mathf.FloorToInt(coins / (gunVal * tmpMultipleHit * 1f)));
                fireCount = Mathf.Max(fireCount, 1);
                int canRewardFire = fireCount;
                long totCost = gunVal * fireCount * tmpMultipleHit;
                // When the current gun costs too much but coins still cover near, it picks the
                // last row whose value fits fireCount × mult within coins and is at least near,
                // and requests it. For example, coins 300 and gun 500 keep rows from near up to
                // 300.
                if (totCost > coins)
                {
                    List<TGopherGunForgeConfig> configs = gunForgeList.FindAll(a => a.GunValue * canRewardFire * tmpMultipleHit <= coins && a.GunValue >= near);
                    if (configs.Count == 0)
                    {
                        couldFire = false;
                        break;
                    }

                    // Only the local gunVal and a change request are updated. The caller's shoot
                    // request does not carry a gun value.
                    gunVal = configs.Last().GunValue;
                    SingleLeon<NetWorkcCon>.Instance.SendGunValueChangeReq(gunVal);
                    couldFire = true;
                }
                break;
        }

        // Room types without a case fall through with couldFire still false, so they never fire.
        return couldFire;
    }

    /// <summary>
    /// Steps run in order: leave while in treasure mode, keep lock targets valid, run the laser,
    /// then, only when the laser is idle, handle taps, update cannons and fire.
    /// </summary>
    protected override void OnUpdate()
    {
        //抢宝
        if (Module.isEnterTreasure)
        {
            return;
        }

        //当分身时，对各炮台瞄准目标作维护 lookAtTarget
        if (isClone)
        {
            CloneLockCheck();
        }
        else if (isLock)
        {
            // Any negative lock id, which marks a boss part, is looked up as -1.
            int lockId = cannons[0].lockFishID < 0 ? -1 : cannons[0].lockFishID;
            var p = Module.GetFishById(lockId);
            if (ReferenceEquals(p, null))
            {
                swichLockFishID();
            }
            else
            {
                var fish = FiObjpawn.Instance.FindFishById(p.FishID);
                if (fish == null || !fish.CheckInScreen() || !fish.IsValid())
                {
                    swichLockFishID();
                }
            }
        }

        //使用激光炮
        if (laserGunState == 2)
        {
            // The countdown shows whole seconds. At zero the laser fires by itself, and the return
            // skips the rest of this frame.
            if (laserCountDown > 0)
            {
                laserGunEffect.SetTime(Mathf.FloorToInt(laserCountDown));
                laserCountDown -= Time.deltaTime;
            }
            else
            {
                fireLaserGun();
                StartCoroutine(laserGunStay());
                return;
            }

            // Clicks over UI are ignored. Releasing fires along the current aim by re-aiming at
            // the cannon's own fire point, while holding the button turns both cannon and laser
            // toward the pointer.
            bool mouseUp = !GameObjTool.IsPointerOverUIObject() && Input.GetMouseButtonUp(0);
            bool mouseDown = !GameObjTool.IsPointerOverUIObject() && Input.GetMouseButton(0);
            if (mouseUp)
            {
                Vector3 screenPos = SingleLeon<GameMainController>.Instance.MainCamera.WorldToScreenPoint(cannons[0].fireLocate.position);
                cannons[0].rectifyCannoRotation(screenPos);
                fireLaserGun();
                StartCoroutine(laserGunStay());
                //并且关掉状态
            }
            else if (mouseDown)
            {
                Vector3 screenPos = Input.mousePosition;
                cannons[0].rectifyCannoRotation(screenPos);
                rectifyLaserRotation(screenPos);
            }
        }

        // Any state other than idle blocks taps, cannon updates and normal firing, including the
        // firing phase (3).
        if (laserGunState != 0)
        {
            return;
        }
        bool mouseDo = !GameObjTool.IsPointerOverUIObject() && Input.GetMouseButtonDown(0);
        if (mouseDo)
        {
            if (CannoTips.gameObject.activeSelf)
            {
                CannoTips.gameObject.SetActive(false);
            }

            // Outside Common rooms, a tap while not matching also sends a match-rank request.
            if (room.Type != (int)EnumFishingRoomType.Common && Module.IsMatching != (int)EnumMatching.Ing)
            {
                SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>().SendMatchRank();
            }

            if (isClone || isLock)
            {
                Ray ray = SingleLeon<GameMainController>.Instance.MainCamera.ScreenPointToRay(Input.mousePosition);
                // The ray reaches 1000 units and only hits the fish layer.
                if (Physics.Raycast(ray, out RaycastHit hitInfo, 1000, GameDefine.FishLayer))
                {
                    FColliderbase col = hitInfo.transform.GetComponent<FColliderbase>();

                    if (col)
                    {
                        bObjBase g = col.GetTarget();
                        List<int> lockFishIDToCheck = new List<int>();
                        foreach (CanPotItem item in cannons)
                        {
                            lockFishIDToCheck.Add(item.lockFishID);
                        }

                        if (g)
                        {
                            if (g.FishScriptType == EnumFishScriptType.WorldBoss)
                            {
                                FiBossbasde fiBossbased = g as FiBossbasde;
                                int tmp = fiBossbased.GetPartIndex(col);
                                // Part index 0 is skipped. Other parts are stored negated, so
                                // later code can tell a boss part by the sign.
                                if (tmp != 0)
                                {
                                    cannons[lockCannonIndex].lockFishID = tmp * -1;
                                    // In clone mode the next tap goes to the next clone cannon,
                                    // cycling from 1 to Count-1 and skipping cannon 0; with 4
                                    // cannons the order is 1, 2, 3, 1. Otherwise the index stays
                                    // 0.
                                    lockCannonIndex = isClone ? (lockCannonIndex + 1 >= cannons.Count ? 1 : lockCannonIndex + 1) : 0;
                                }
                            }
                            else
                            {
                                cannons[lockCannonIndex].lockFishID = g.FishID;
                                lockCannonIndex = isClone ? (lockCannonIndex + 1 >= cannons.Count ? 1 : lockCannonIndex + 1) : 0;
                            }
                        }
                    }
                }
            }
        }

        foreach (CanPotItem item in cannons)
        {
            item.OnUpdate();
        }

        int bulletPermit = Module.GetBulletPermit();
        // Clone mode fires from cannons 1 to Count-1, with the fire flag read from cannons[1].
        // Affordability is checked before the bullet permit here, so a refusal triggers relief
        // even when the permit is 0.
        if (isClone && cannons[1].isFire)
        {
            int fireCount = cannons.Count - 1;
            if (!onAutoReduceMult(fireCount, out fireCount))
            {
                CancelAllItemState();
                if (room.Type != (int)EnumFishingRoomType.FreeMatch)
                {
                    // This message is handled by onOpenOrCloseRelief in this same class, which
                    // opens the relief panel.
                    SingInstance<MsgCenter>.Instance.SendMsg("ROOM_TRYGET_RELIEF",
                        this,
                        null,
                        new Dictionary<string, object> { { "isOpen", (int)EnumExpandAgain.OpenRelife } });
                }
            }
            else if (bulletPermit > 0)
            {
                List<int> angles = new List<int>();
                List<int> fishIdList = new List<int>();
                //主炮弹由其它方式创建
                for (int i = 1; i <= fireCount; i++)
                {
                    // The permit also caps the volley: with fireCount 3 and permit 2, only cannons
                    // 1 and 2 send angles.
                    if (i <= bulletPermit)
                    {
                        angles.Add((int)cannons[i].shootAngle);
                        fishIdList.Add(cannons[i].lockFishID);
                    }
                }
                attemptFire(angles.ToArray(), fishIdList.ToArray());
                lastFireTimestamp = TimeController.GetServerTimestamp();
            }
        }
        else if (!isClone && cannons[0].isFire)
        {
            int fireCount = 1;//只对主炮台操作
            if (bulletPermit > 0)
            {
                if (!onAutoReduceMult(1, out fireCount))
                {
                    CancelAllItemState();
                    //需要获取救济金：1，非大厅 2，领取次数还有剩余
                    if (room.Type != (int)EnumFishingRoomType.FreeMatch)
                    {
                        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_TRYGET_RELIEF",
                            this,
                            null,
                            new Dictionary<string, object> { { "isOpen", (int)EnumExpandAgain.OpenRelife } });
                    }
                }
                else
                {
                    // A lock id of 0 is sent when the main cannon is not locked.
                    int lockID = cannons[0].isLock ? cannons[0].lockFishID : 0;
                    attemptFire(cannons[0].shootAngle, lockID);
                    lastFireTimestamp = TimeController.GetServerTimestamp();
                }
            }
        }
    }

    void attemptFire(float angle, int lockId)
    {
        // The angle is truncated to an int.
        SingleLeon<NetWorkcCon>.Instance.SendShootReq((int)angle, lockId, isPenetrate, 0);
    }

    void attemptFire(int[] angles, int[] lockId)
    {
        // The arrays are parallel, so index i pairs an angle with that cannon's lock id.
        SingleLeon<NetWorkcCon>.Instance.SendCloneShootReq(angles, lockId, isPenetrate, 0);
    }
   
    
    void swichLockFishID()
    {
        // The boss comes first: its first visible part is locked as a negated id. Otherwise the
        // first valid, on-screen fish is locked, taking types in GetSwitchFishType order. If
        // nothing matches, the lock id is left unchanged.
        bObjBase realBoss = FiObjpawn.Instance.FindFishById(-1);//-1标记九命大妖
        if (realBoss)
        {
            FiBossbasde boss = realBoss as FiBossbasde;
            List<int> visibleParts = boss.GetVisibleParts();
            if (visibleParts.Count > 0)
            {
                cannons[0].lockFishID = visibleParts[0] * -1;
                return;
            }
        }

        List<int> switchFishTypes = GetSwitchFishType();
        IEnumerable<bObjBase> fishObjs = FiObjpawn.Instance.Fishes;
        for (int i = 0; i < switchFishTypes.Count; i++)
        {
            foreach (var fishItem in fishObjs)
            {
                TGopherConfig TFishRow = TGopherHelper.GetRow(fishItem.ConfigID);
                if (TFishRow.FishType == switchFishTypes[i] && fishItem.CheckInScreen() && fishItem.IsValid())
                {
                    cannons[0].lockFishID = fishItem.FishID;
                    return;
                }
            }
        }
    }

    List<int> GetSwitchFishType()
    {
        // The list order is the target priority, and a new list is built on each call.
        return new List<int>() { (int)FishType.Beast, (int)FishType.JiZi, (int)FishType.BaoZha, (int)FishType.ErQi, (int)FishType.MiLu, (int)FishType.ShaJin };
    }

    /// <summary>
    /// 分身期间对锁定目标判断
    /// </summary>
    void CloneLockCheck()
    {
        // First sorts each clone cannon into need (no target, or target gone, off screen or
        // invalid) or has (valid ids). It then gives the needing cannons boss parts, then priority
        // fish not already in has.
        List<int> switchFishTypes = GetSwitchFishType();
        IEnumerable<bObjBase> fishObjs = FiObjpawn.Instance.Fishes;
        has.Clear();
        need.Clear();
        for (int i = 1; i < cannons.Count; i++)
        {
            // A positive id is a normal fish, a negative id is a boss part, and 0 means no target.
            if (cannons[i].lockFishID > 0)
            {
                var p = Module.GetFishById(cannons[i].lockFishID);
                if (ReferenceEquals(p, null))
                {
                    need.Add(i);
                }
                else
                {
                    bObjBase fish = FiObjpawn.Instance.FindFishById(p.FishID);
                    if (ReferenceEquals(fish, null))
                    {
                        need.Add(i);
                    }
                    else if (!fish.CheckInScreen() || !fish.IsValid())
                    {
                        need.Add(i);
                    }
                    else
                    {
                        has.Add(cannons[i].lockFishID);
                    }
                }
            }
            else if (cannons[i].lockFishID < 0)
            {
                // Uses the backing field, which OnUpdate has already filled through Module.
                BossManager bossMgr = module.GetBoss();
                if (ReferenceEquals(bossMgr, null))
                {
                    need.Add(i);
                }
                else
                {
                    //九命存在，且其身上的锁定化身依旧显示在屏幕内时认为其没死
                    var realBoss = FiObjpawn.Instance.FindFishById(-1);
                    if (ReferenceEquals(realBoss, null) || !realBoss.IsValid())
                    {
                        need.Add(i);
                    }
                    else
                    {
                        FiBossbasde boss = realBoss as FiBossbasde;
                        var fishTrans = boss.GetPart(cannons[i].lockFishID * -1);
                        Vector3 fishScreenPos = SingleLeon<GameMainController>.Instance.MainCamera.WorldToScreenPoint(fishTrans.position);
                        // A boss part counts as alive while its screen position lies inside
                        // Screen.safeArea.
                        if (!Screen.safeArea.Contains(fishScreenPos))
                        {
                            need.Add(i);
                        }
                        else
                        {
                            has.Add(cannons[i].lockFishID);
                        }
                    }
                }
            }
            else
            {
                need.Add(i);
            }
        }

        if (need.Count <= 0)
        {
            return;
        }

        //优先锁定九命大妖身上的化身要害
        bObjBase realBoss1 = FiObjpawn.Instance.FindFishById(-1);
        if (realBoss1)
        {
            FiBossbasde boss = realBoss1 as FiBossbasde;
            List<int> visibleParts = boss.GetVisibleParts();
            if (visibleParts.Count > 0)
            {
                int vIdx = 0;
                // Parts are handed out round-robin: 3 needing cannons with parts [2, 5] get -2,
                // -5, -2. This empties need, so the fish loop below returns at once.
                while (need.Count > 0)
                {
                    cannons[need[0]].lockFishID = visibleParts[vIdx] * -1;
                    has.Add(cannons[need[0]].lockFishID);
                    need.RemoveAt(0);
                    vIdx++;
                    vIdx = vIdx >= visibleParts.Count ? 0 : vIdx;
                }
            }
        }

        for (int i = 0; i < switchFishTypes.Count; i++)
        {
            foreach (var fishItem in fishObjs)
            {
                if (need.Count <= 0)
                {
                    return;
                }

                // Skipping ids already in has spreads the clone cannons across different fish.
                if (has.Contains(fishItem.FishID))
                {
                    continue;
                }

                TGopherConfig TFishRow = TGopherHelper.GetRow(fishItem.ConfigID);
                if (TFishRow.FishType == switchFishTypes[i]
                    && fishItem != null
                    && fishItem.transform != null
                    && fishItem.CheckInScreen()
                    && fishItem.IsValid()
                    && need.Count > 0)
                {
                    cannons[need[0]].lockFishID = fishItem.FishID;
                    has.Add(cannons[need[0]].lockFishID);
                    need.RemoveAt(0);
                    if (need.Count <= 0)
                    {
                        // This break only leaves the inner loop; the next outer pass returns at
                        // the need check.
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Scratch lists for CloneLockCheck, cleared at the start of each call.
    /// </summary>
    List<int> has = new List<int>();
    List<int> need = new List<int>();

    void onOpenOrCloseRelief(Msg msg)
    {
        int openOrClose = int.Parse(msg["isOpen"].ToString());
        GameDefineModule gdModel = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
        // With no claims left the state is marked 2 before the open or close is handled.
        if (gdModel.GetReliefLeftCount() <= 0)
        {
            reliefState = 2;
        }

        if (openOrClose == (int)EnumExpandAgain.OpenRelife)
        {
            showRelief();
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GameTipUI);
        }
        else
        {
            reliefState = 0;
            GoRelief.SetActive(false);
        }
    }

    void onReliefReceived(Msg msg)
    {
        reliefState = 0;
        GoRelief.SetActive(false);
    }

    float reliefWaitTime = 10;
    int curReliefWaitTime;
    /// <summary>
    /// Resets the wait to 10 seconds, shows the timer text, hides the ready text, shows the panel
    /// and starts the countdown.
    /// </summary>
    void showRelief()
    {
        TxtReliefTimeCount.gameObject.SetActive(true);
        curReliefWaitTime = (int)reliefWaitTime;
        TxtReliefTimeCount.text = string.Format("还需要等<color=#FFFA00>00：{0}</color>才可以领取救济金", curReliefWaitTime);
        TxtReliefReady.gameObject.SetActive(false);
        GoRelief.SetActive(true);
        StartCoroutine(reliefTimeCount());
    }

    /// <summary>
    /// Counts from 10 down to 0 inclusive, once per second, with single digits padded (5 shows as
    /// "05"). That is 11 ticks before the ready text appears and the state becomes 2.
    /// </summary>
    IEnumerator reliefTimeCount()
    {
        reliefState = 1;
        while (curReliefWaitTime >= 0)
        {
            var tmpTimeStr = curReliefWaitTime.ToString();
            tmpTimeStr = tmpTimeStr.Length > 1 ? tmpTimeStr : "0" + tmpTimeStr;
            TxtReliefTimeCount.text = string.Format("还需要等<color=#FFFA00>00：{0}</color>才可以领取救济金", tmpTimeStr);
            curReliefWaitTime--;
            yield return new WaitForSeconds(1);
        }

        TxtReliefTimeCount.gameObject.SetActive(false);
        TxtReliefReady.gameObject.SetActive(true);
        reliefState = 2;
    }

    void onAutoChange(Msg msg)
    {
        // The auto flag is copied to the main cannon only.
        bool tmpAuto = bool.Parse(msg["Auto"].ToString());
        isAuto = tmpAuto;
        cannons[0].isAuto = isAuto;
    }

    void onPenetrateChange(Msg msg)
    {
        bool tmpPenetrate = bool.Parse(msg["Penetrate"].ToString());
        isPenetrate = tmpPenetrate;
        // Integer division in milliseconds: a rate of 8 gives 125 and a rate of 3 gives 333.
        bulletShootCD = 1000ul / (ulong)(isPenetrate ? GameDefine.PenetrateBulletShootRate : GameDefine.NormalBulletShootRate);
    }

    private void onTryUseLaser(Msg msg)
    {
        // Requires the laser to be idle and energy of at least GunValue × EnergyCostDegreeForShoot
        // from global row 1. For example, gun 100 with degree 50 costs 5000, so 4000 energy gives
        // a ratio of 0.8 and returns silently.
        if (laserGunState != 0)
        {
            return;
        }

        TGopherGlobalConfig config = TGopherGlobalHelper.GetRow(1);
        long laserGunEnergy = SingleLeon<GameMainController>.Instance.Player.LaserGunEnergy;
        long cost = roomPlayer.GunValue * config.EnergyCostDegreeForShoot;
        float energyRatio = (float)laserGunEnergy / cost;
        if (energyRatio < 1f)
        {
            return;
        }

        if (isClone)
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("分身期间不能使用漩涡激光炮");
            return;
        }

        if (isLock)
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("锁定期间不能使用漩涡激光炮");
            return;
        }

        //可以发射
        SingleLeon<NetWorkcCon>.Instance.SendEnergyStoreReq();
    }

    private void onTryUseLaserSuccess(Msg msg)
    {
        //取消非自动射击状态
        CancelAllItemState();
        //在电池介绍界面发射需要先对炮台瞄准信息初始化
        cannons[0].trans.rotation = Quaternion.Euler(Vector3.zero);
        //重置倒计时
        laserCountDown = 10f;
        // Resets the main cannon's aim to zero rotation and the countdown to 10 before starting
        // the sequence.
        StartCoroutine(laserGunStart());
    }


    /// <summary>
    /// The state stays 0 during the 1.2-second UI wait. It becomes 2, which starts aiming in
    /// OnUpdate, only after useLaserGun.
    /// </summary>
    IEnumerator laserGunStart()
    {
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAY_LASER_UI", null, null);
        yield return new WaitForSeconds(1.2f);
        useLaserGun();
        laserGunState = 2;
        SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/laserCast", true, 1f);
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_SET_BG_COLOR", null, null, new Dictionary<string, object> { { "Dark", true } });
    }

    /// <summary>
    /// State 3 keeps OnUpdate from starting another fire. The hit collider appears after 0.5
    /// seconds, and the state returns to idle 1.5 seconds later.
    /// </summary>
    IEnumerator laserGunStay()
    {
        laserGunState = 3;
        SingleLeon<SoundClipManager>.Instance.StopSoundEff("laserCast");
        SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/laserFire", false, 1f);
        yield return new WaitForSeconds(0.5f);
        createLaserCollider();
        yield return new WaitForSeconds(1.5f);
        laserGunState = 0;
        hideLaserGun();
        //恢复场景亮度
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_SET_BG_COLOR", null, null, new Dictionary<string, object> { { "Dark", false } });
    }

    /// <summary>
    /// Places a trigger box under the fish root at the muzzle's x and y, at local z -100, rotated
    /// to the cannon's z angle. The box is 2 wide and 20 tall, centred 10 up, so it reaches along
    /// local y from the muzzle.
    /// </summary>
    void createLaserCollider()
    {
        GameObject tmp = new GameObject();
        tmp.transform.SetParent(FiObjpawn.Instance.thisT, false);
        Vector3 localPos = FiObjpawn.Instance.thisT.InverseTransformPoint(cannons[0].fireLocate.position);
        tmp.transform.localPosition = new Vector3(localPos.x, localPos.y, -100);
        tmp.transform.localEulerAngles = new Vector3(0, 0, cannons[0].trans.localEulerAngles.z);
        BoxCollider collider = MethodManager.GetOrAddComponent<BoxCollider>(tmp);
        collider.isTrigger = true;
        collider.center = new Vector3(0, 10, 0);
        collider.size = new Vector3(2, 20, 1);
        LasCollider lasCollider = MethodManager.GetOrAddComponent<LasCollider>(tmp);
        lasCollider.AddCallback(laserFishCallback);
    }

    void laserFishCallback(List<int> fishIdList)
    {
        // Each callback sends the fish ids together with the main cannon's current angle,
        // truncated to an int.
        SingleLeon<NetWorkcCon>.Instance.SendEnergyShootReq((int)cannons[0].shootAngle, fishIdList.ToArray());
    }

}
