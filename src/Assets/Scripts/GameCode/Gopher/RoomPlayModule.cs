using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

[Modules]
[LoadPriority((int)GameModuleLoadPriority.GAME_MODE_PRIORITY)]
public class RoomPlayModule : BaseMsgModule
{
  
    public int RoomID { get; set; }

    public UIKeyManager UiType { get; set; }

    public int MatchFinishCount { get; set; }

    /// <summary>
    /// Starts at -1, so the first assignment of any real value counts as a change and raises
    /// CLIENT_ISMATCHING_CHANGE.
    /// </summary>
    sbyte isMatching = -1;

    public sbyte IsMatching
    {
        get
        {
            return isMatching;
        }
        set
        {
            // The message is sent only when the value changes; assigning the same value again
            // sends nothing.
            if (value != isMatching)
            {
                isMatching = value;

                SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_ISMATCHING_CHANGE", this, null);
            }
        }
    }
    
    /// <summary>
    /// Starts at -1, so the first background id assigned always counts as a change.
    /// </summary>
    int fishBackgroudId = -1;
    public int FishBackgroudId
    {
        get
        {
            return fishBackgroudId;
        }
        set
        {
            // FishTideStart assigns through this setter, so a tide that keeps the current
            // background sends no ROOM_SWITCHBACKGROUND_NTF.
            if (value != fishBackgroudId)
            {
                fishBackgroudId = value;

                SingInstance<MsgCenter>.Instance.SendMsg("ROOM_SWITCHBACKGROUND_NTF", this, null);
            }
        }
    }
    #region 房间数据模块
    /// <summary>
    /// key:FishID
    /// </summary>
    public Dictionary<int, ObjDemo> ObjDemoMap;

    /// <summary>
    /// 尚未出现的鱼
    /// </summary>
    public List<ObjDemo> AppearFishList;
    /// <summary>
    /// Set whenever a pending fish is added or gets a new time rate; Update re-sorts AppearFishList
    /// by born time only while this is set.
    /// </summary>
    public bool IsAppearFishListDirty;

    /// <summary>
    /// 四层深度鱼
    /// key:viewFloor, value dic<PathId,List<ObjDemo>>
    /// </summary>
    private Dictionary<int, Dictionary<int, List<ObjDemo>>> fishDic;

    /// <summary>
    /// Depth counter that recalculatePathZ starts from on every pass; a fish's z is the counter
    /// times 0.01.
    /// </summary>
    float zStart = -49f;
    /// <summary>
    /// Extra scale per depth unit that a special-path fish sits before the last fish on its path.
    /// </summary>
    float zPara = 0.02f;
    /// <summary>
    /// Upper limit on the scale of special-path fish.
    /// </summary>
    float zScaleMax = 1.4f;

    /// <summary>
    /// Null while no boss exists; AddBoss sets it and RemoveBoss clears it.
    /// </summary>
    public BossManager RoomBoss;
    /// <summary>
    /// Functional fish waiting for their DelayTime to run out before Update removes them and their
    /// related fish.
    /// </summary>
    List<FunctionalFish> funcDelayRemoveList;

    /// <summary>
    /// 通知的盘挂的对象
    /// </summary>
    sbyte[] treasureObjectArr;
    public bool isEnterTreasure;
    public List<int> treasure_seatIds;

    public DRAROZA.CLFRChojiDishu_MatchOverNtf MatchOverData { get; set; }
    /// <summary>
    /// Returns the array stored by EnterTreasureGame, or null after InitData until that
    /// notification arrives.
    /// </summary>
    public sbyte[] GetTreasureObjectArr()
    {
        return treasureObjectArr;
    }

    /// <summary>
    /// Resets all room state to empty. It sets fishBackgroudId directly so the reset sends no
    /// background message. It reads the bullet limit from global config row 1, so that table must
    /// be loaded before the module is constructed.
    /// </summary>
    public void InitData()
    {
        ObjDemoMap = new Dictionary<int, ObjDemo>();
        AppearFishList = new List<ObjDemo>();
        IsAppearFishListDirty = false;
        RoomBoss = null;

        RoomPlayerList = new List<RoomPlayer>();
        Playerself = null;

        RoomBulletMap = new Dictionary<int, ObjFire>();
        RoomBulletWaitingList = new List<ObjFire>();
        // Four slots, one per seat; this matches the 0..3 guard in SetCannoPosition.
        CannoPositionArray = new Vector2[4];

        PlayerBulletActiveCount = 0;
        PlayerBulletLimit = TGopherGlobalHelper.GetRow(1).BulletLimit;
        fishBackgroudId = -1;

        fishDic = new Dictionary<int, Dictionary<int, List<ObjDemo>>>();
        funcDelayRemoveList = new List<FunctionalFish>();

        treasureObjectArr = null;

        isEnterTreasure = false;
        treasure_seatIds = new List<int>();
    }
    #endregion

    #region 玩家数据模块
    public List<RoomPlayer> RoomPlayerList;
    #endregion RoomPlayer

    /// <summary>
    /// 代表自己的Player对象
    /// </summary>
    public RoomPlayer Playerself;

    #region 炮台数据模块
    /// <summary>
    /// 炮台数组
    /// </summary>
    public Vector2[] CannoPositionArray;
    #endregion

    #region 弹头
    /// <summary>
    /// Item chosen in UseBomb. onSelectFishResult and onWarheadLockAck read it later, so it must be
    /// set before a target is picked.
    /// </summary>
    ItemInfo tryUseBombInfo;
    /// <summary>
    /// Seconds between a successful lock ack and the boom request.
    /// </summary>
    float bombBoomDelay = 1f;
    /// <summary>
    /// Remaining countdown in seconds; 0 means no warhead is pending.
    /// </summary>
    float bombBoomCount = 0;
    #endregion
 
    #region boss
    /// <summary>
    /// 0 means no upcoming boss is known; GetNextBossTime then returns zero.
    /// </summary>
    int nextBossId;
    /// <summary>
    /// Seconds-based server timestamp; GetNextBossTime multiplies it by 1000 before converting it.
    /// </summary>
    uint nextBossTimeStamp;

    TimeSpan bossTimeSpan;
    int bossRankConfigId;
    #endregion

    /// <summary>
    /// key:BulletID
    /// </summary>
    public Dictionary<int, ObjFire> RoomBulletMap;

    /// <summary>
    /// 等待BulletID被分配的子弹
    /// </summary>
    public List<ObjFire> RoomBulletWaitingList;

    /// <summary>
    /// 自己的子弹数量
    /// </summary>
    public int PlayerBulletActiveCount;

    /// <summary>
    /// 每个玩家可以拥有的最大子弹数量
    /// </summary>
    public int PlayerBulletLimit;

    /// <summary>
    /// Builds all collections at once, so any method can run before OnLoad.
    /// </summary>
    public RoomPlayModule()
        : base()
    {
        AutoRegister = true;

        InitData();
    }

    /// <summary>
    /// Each listener added here has a matching RemoveListener in OnRelease; a new handler needs
    /// both, or it stays subscribed after release.
    /// </summary>
    protected override void OnLoad()
    {
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_BOMB_TARGET_SELECT", onSelectFishResult);
        SingInstance<MsgCenter>.Instance.AddListener("NET_WARHEAD_LOCK_ACK", onWarheadLockAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_WARHEAD_BOOM_ACK", onWarheadBoomAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_MULTIPLE_HIT_CHANGE_ACK", onMultipleHitChangeAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BOSS_NEXT_APPEAR_TIME_ACK", onBossNextAppearTimeAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_BOSS_RANK_ACK", onBossRankAck);

        SingInstance<MsgCenter>.Instance.AddListener("NET_TREASURE_GAME_BALANCE_ACK",onTreasureGameBalanceAck);
    }
    

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_BOMB_TARGET_SELECT", onSelectFishResult);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_WARHEAD_LOCK_ACK", onWarheadLockAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_WARHEAD_BOOM_ACK", onWarheadBoomAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_MULTIPLE_HIT_CHANGE_ACK", onMultipleHitChangeAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BOSS_NEXT_APPEAR_TIME_ACK", onBossNextAppearTimeAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_BOSS_RANK_ACK", onBossRankAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_TREASURE_GAME_BALANCE_ACK", onTreasureGameBalanceAck);

    }

    #region 炮台
    /// <summary>
    /// 设置炮台位置
    /// </summary>
    public void SetCannoPosition(int idx, float x, float y)
    {
        // Indices outside 0..3 are ignored without any error.
        if (idx >= 0 && idx <= 3)
        {
            CannoPositionArray[idx] = new Vector2(x, y);
        }
    }
    #endregion

    /// <summary>
    /// Runs once per frame. All fish, bullet and boss snapshots use one server timestamp. The order
    /// matters: fish are promoted before expiry is checked, and depth is recalculated after expired
    /// fish leave fishDic.
    /// </summary>
    public void Update()
    {
        ulong timestamp = TimeController.GetServerTimestamp();
        if (!ReferenceEquals(RoomBoss, null))
        {
            RoomBoss.UpdateSnapshotInfo(timestamp);
            // IsCreate makes ROOM_BOSS_CREATE go out once per boss instance, on the first Update
            // after AddBoss.
            if (!RoomBoss.IsCreate)
            {
                SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BOSS_CREATE", this, null, new Dictionary<string, object> { { "Boss", RoomBoss } });
                RoomBoss.IsCreate = true;
            }
            if (RoomBoss.IsExpired(timestamp))
            {
                // An expired boss is removed with reason 1 and its own config id. RemoveBoss nulls
                // RoomBoss, so later frames skip this block.
                RemoveBoss(0, null, null, 1, RoomBoss.ConfigID);
            }
        }
        #region 更新鱼
        if (AppearFishList.Count > 0)
        {
            if (IsAppearFishListDirty)
            {
                // Sorting ascending by born time keeps the earliest fish at the head, which the
                // loop below relies on.
                AppearFishList.Sort((a, b) => { return a.GetRealTimeForBorn().CompareTo(b.GetRealTimeForBorn()); });
                IsAppearFishListDirty = false;
            }

            // Stops at the first fish that is not yet due. For example, with born times 100, 200
            // and 300 at timestamp 250, the first two are promoted and 300 stays pending.
            while (AppearFishList.Count > 0)
            {
                ObjDemo firstFish = AppearFishList.First();
                if (timestamp < firstFish.GetRealTimeForBorn())
                {
                    break;
                }
                AppearFishList.RemoveAt(0);

                // The snapshot is refreshed before ROOM_FISH_CREATE, so listeners see the fish's
                // current position.
                firstFish.UpdateSnapshotInfo(timestamp);
                ObjDemoMap[firstFish.FishID] = firstFish;

                // Buckets are created lazily as floor, then path, then list. RemoveFish indexes
                // fishDic directly, so every live fish must have gone through this step.
                if (!fishDic.ContainsKey(firstFish.ViewFloor))
                {
                    fishDic[firstFish.ViewFloor] = new Dictionary<int, List<ObjDemo>>();
                }
                if (!fishDic[firstFish.ViewFloor].ContainsKey(firstFish.PathId))
                {
                    fishDic[firstFish.ViewFloor][firstFish.PathId] = new List<ObjDemo>();
                }
                // The Contains check keeps a fish from being listed twice if the same object is
                // promoted again.
                if (!fishDic[firstFish.ViewFloor][firstFish.PathId].Contains(firstFish))
                {
                    fishDic[firstFish.ViewFloor][firstFish.PathId].Add(firstFish);
                }

                SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FISH_CREATE", this, null, new Dictionary<string, object> { { "Fish", firstFish } });
            }
        }

        //删除鱼
        List<ObjDemo> tempExpiredObjDemoList = ObjDemoMap.Values.Where(a =>
        {
            // The filter also refreshes the snapshot of every live fish, because ToList forces it
            // to run over the whole map.
            a.UpdateSnapshotInfo(timestamp);
            return a.IsExpired(timestamp);
        }).ToList();
        // Expired fish are collected into a list first, because RemoveFish changes ObjDemoMap,
        // which cannot be changed while it is being enumerated.
        foreach (ObjDemo objDemo in tempExpiredObjDemoList)
        {
            RemoveFish(objDemo);
        }

        // Runs after expired fish have left fishDic, so they no longer take up depth slots.
        recalculatePathZ();

        //删除非BoomBullet的穿透子弹
        List<ObjFire> tempExpiredBullets = RoomBulletMap.Values.Where(b =>
        {
            // Only penetrating bullets are checked here; non-penetrating bullets stay in the map.
            if (!b.IsPenetrate)
                return false;
            BFireObj bullet = BFireObjSpawn.Instance.FindBulletById(b.BulletId);
            if (!bullet.CheckInScreen())
            {
                return true;
            }
            return false;
        }).ToList();
        foreach (ObjFire b in tempExpiredBullets)
        {
            // Removed without the net effect. A bullet whose id is still negative is parked in the
            // waiting list, so a later AcceptNewBulletInfo takes its else branch and still sends
            // its queued hits.
            RemoveBullet(b.BulletId, false);
            if (b.BulletId < 0)
            {
                AddBulletToWaitingList(b);
            }
        }

        // Runs after removals, so only surviving bullets are updated.
        foreach (KeyValuePair<int, ObjFire> kv in RoomBulletMap)
        {
            kv.Value.UpdateSnapshotInfo(timestamp);
        }

        #endregion
        #region 弹头爆炸倒计时
        // Counts down by frame time. When it reaches zero the boom request goes out exactly once
        // and the counter returns to idle; a 1 s delay at 60 fps fires after about 60 frames.
        if (bombBoomCount > 0)
        {
            bombBoomCount -= UnityEngine.Time.deltaTime;
            if (bombBoomCount <= 0)
            {
                warheadBoomReq();
                bombBoomCount = 0;
            }
        }
        #endregion
        #region 功能鱼的延迟移除
        if (funcDelayRemoveList.Count > 0)
        {
            int funcCnt = funcDelayRemoveList.Count;
            // Iterates backwards so RemoveAt(i) does not shift entries that have not been visited
            // yet.
            for (int i = funcCnt - 1; i >= 0; i--)
            {
                FunctionalFish ff = funcDelayRemoveList[i];
                ff.DelayTime -= Time.deltaTime;
                if (ff.DelayTime <= 0)
                {
                    // FuncFish is null when the functional fish was never born; then only its
                    // related fish are removed.
                    if (!ReferenceEquals(ff.FuncFish, null))
                    {
                        long delta = ff.DeltaGold;
                        
                        if (ff.Reason == 5) //断网炸死鱼
                        {
                            // Only this reason passes forceWheel 1 to ROOM_FISH_DESTROY.
                            RemoveFish(ff.FuncFish, ff.DeltaIntegral, delta, ff.Player, ff.ItemList, 1);
                        }
                        else {
                            RemoveFish(ff.FuncFish, ff.DeltaIntegral, delta, ff.Player, ff.ItemList);
                        }
                    }                    

                    // Each related fish is destroyed with no reward of its own, then
                    // ROOM_FISH_CREATE_GOLD names the player who receives the gold.
                    foreach (ObjDemo fish in ff.RelatedFish)
                    {
                        RemoveFish(fish);
                        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FISH_CREATE_GOLD", this, null, new Dictionary<string, object>
                        {
                            {"Fish",fish},
                            {"Player",ff.Player}
                        });
                    }
                    funcDelayRemoveList.RemoveAt(i);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Returns null for unknown ids and for fish that are still only in AppearFishList.
    /// </summary>
    public ObjDemo GetFishById(int fishId)
    {
        ObjDemo tempResult;
        return ObjDemoMap.TryGetValue(fishId, out tempResult) ? tempResult : null;
    }

    /// <summary>
    /// Gives every live fish a depth and scale. Floors are processed in descending key order, and
    /// curZ and lastRadius carry over across floors and paths, so z grows through the whole scene.
    /// Within a floor, special paths come first, then ordinary ones, each in reverse list order.
    /// Fish on a path are sorted by their previous z, then each gets z = curZ * 0.01 and curZ grows
    /// by the previous fish's radius plus its own. For example, radii 2 and 3 from -49 give z -0.49
    /// and -0.47, and leave curZ at -42.
    /// </summary>
    void recalculatePathZ()
    {
        List<int> keyLayersList = fishDic.Keys.ToList();
        keyLayersList.Sort((a, b) => { return b.CompareTo(a); });

        float curZ = zStart;
        float lastRadius = 0;
        keyLayersList.ForEach(v =>
        {
            //计算单层
            Dictionary<int, List<ObjDemo>> kvs = fishDic[v];

            #region 分离有特殊行为的鱼
            List<List<ObjDemo>> specialFishLists = new List<List<ObjDemo>>();
            List<List<ObjDemo>> commonFishLists = new List<List<ObjDemo>>();
            int specialFishCount = 0;

            foreach (KeyValuePair<int, List<ObjDemo>> kv in kvs)
            {
                // Linear scan of the path config that keeps the last matching row. Last throws
                // when nothing matches, so every path id in fishDic must exist in that config.
                TPatConfig path = TPathConfigHelper.DataMap.Values.ToList().
                                    Where(t => t.Id == kv.Key).Last();

                // Paths whose config name contains this text count as special and also get the
                // scale pass below.
                if (path.name.Contains("CeShi"))
                {
                    specialFishLists.Add(kv.Value);
                    specialFishCount += kv.Value.Count;
                }
                else
                {
                    commonFishLists.Add(kv.Value);
                }
            }
            #endregion

            #region 计算并设置特殊行为的鱼
            int specialCount = specialFishLists.Count;
            //从后往前
            for (int j = specialCount - 1; j >= 0; j--)
            {
                List<ObjDemo> fishes = specialFishLists[j];
                // Sorting by the previous z keeps fish on the same path in the same front-to-back
                // order from frame to frame.
                fishes.Sort((a, b) =>
                {
                    return a.SnapshotInfo.z.CompareTo(b.SnapshotInfo.z);
                });
                fishes.ForEach(f =>
                {
                    f.SnapshotInfo.z = curZ * 0.01f;
                    // The scale is reset to 1 here and raised in the second pass.
                    f.SnapshotInfo.scale = 1f;
                    // Same last-match lookup as for paths; a fish whose ConfigID is missing from
                    // the gopher config makes Last throw.
                    TGopherConfig gopher = TGopherHelper.DataMap.Values.ToList().Where(t => t.Id == f.ConfigID).Last();

                    float radius = (float)gopher.Radius;
                    curZ += lastRadius + radius;
                    lastRadius = radius;
                });
            }

            //再算比例
            for (int j = specialCount - 1; j >= 0; j--)
            {
                List<ObjDemo> fishes = specialFishLists[j];
                if (fishes.Count > 0)
                {
                    // Multiplying by 100 undoes the 0.01 factor, giving back depth-counter units.
                    float zStartByPath = fishes.Last().SnapshotInfo.z * 100;

                    fishes.ForEach(f =>
                    {
                        float curRemainZ = f.SnapshotInfo.z * 100;//单位z，单位为0.1米;
                        float curDynamicZScale = (zStartByPath - curRemainZ) * zPara;
                        f.SnapshotInfo.scale = Mathf.Min(1f + curDynamicZScale, zScaleMax);
                    });
                }
            }
            #endregion

            #region 计算并设置普通鱼
            // Ordinary fish get the same spacing as special fish but no scale pass, so their scale
            // stays 1.
            int commonCount = commonFishLists.Count;
                //从后往前
            for (int j = commonCount - 1; j >= 0; j--)
            {
                List<ObjDemo> fishes = commonFishLists[j];
                fishes.Sort((a, b) =>
                {
                    return a.SnapshotInfo.z.CompareTo(b.SnapshotInfo.z);
                });
                fishes.ForEach(f =>
                {
                    f.SnapshotInfo.z = curZ * 0.01f;
                    f.SnapshotInfo.scale = 1f;
                    TGopherConfig gopher = TGopherHelper.DataMap.Values.ToList().Where(t => t.Id == f.ConfigID).Last();

                    float radius = (float)gopher.Radius;
                    curZ += lastRadius + radius;
                    lastRadius = radius;
                });
            }
            #endregion
        });
    }


    /// <summary>
    /// List.Find returns null when no player matches.
    /// </summary>
    public RoomPlayer GetPlayerByUserId(int userId)
    {
        return RoomPlayerList.Find(a => a.UserID == userId);
    }

    public RoomPlayer GetPlayerBySeatId(int seatId)
    {
        return RoomPlayerList.Find(a => a.ServerSeat == seatId);
    }

    public void AddPlayer(RoomPlayer player)
    {
        RoomPlayerList.Add(player);
        // Matching the logged-in user's id marks this entry as the local player and fixes the seat
        // mapping that later client-seat conversions depend on.
        if (player.UserID == SingleBratador<GameMainController>.Instance.Player.UserID)
        {
            Playerself = player;
            SeatController.SetMyServerSeatPosition(player.ServerSeat);
        }

        // Sent after the list and Playerself are updated, so listeners see the new state.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_JOIN", this, null, new Dictionary<string, object> { { "Player", player } });
    }

    public void RemovePlayerBySeat(int seatId)
    {
        RoomPlayer player = RoomPlayerList.Find(a => a.ServerSeat == seatId);
        if (player != null)
        {
            // Sent before the player leaves the list, so listeners can still look the player up.
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_LEAVE", this, null, new Dictionary<string, object> { { "Player", player } });
            RoomPlayerList.Remove(player);
            if (player == Playerself)
            {
                Playerself = null;
            }

            // Clears the seat's bullets from the map; PlayerBulletActiveCount is not changed here.
            ClearBulletWhenPlayerLeave(seatId);
        }
    }

    /// <summary>
    /// 在经过一次列表中的玩家变更后，
    /// 如果情况符合预期，可以一次性切换
    /// 机器人代理玩家/网络玩家 的属性值
    /// </summary>
    public bool IsPlayerRobotProxy()
    {
        bool result = false;
        for(int i=0;i<4;i++)
        {
            RoomPlayer p = RoomPlayerList.Find(a => a.ServerSeat == i);

            if (p == null || p.IsRobot())
            {
                continue;
            }

            else
            {
                if (p.IsPlayerself())
                {
                    result = true;
                }

                break;
            }
        }

        return result;
    }
    
    public ObjFire GetBulletById(int bulletId)
    {
        ObjFire tempResult = null;
        return RoomBulletMap.TryGetValue(bulletId, out tempResult) ? tempResult : null;
    }

    /// <summary>
    /// A bullet with an existing id replaces the old entry. Only the local player's bullets count
    /// toward PlayerBulletActiveCount, which GetBulletPermit uses.
    /// </summary>
    public void AddBullet(ObjFire bullet, RoomPlayer player)
    {
        RoomBulletMap[bullet.BulletId] = bullet;

        if (player.IsPlayerself())
        {
            ++PlayerBulletActiveCount;
        }

        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BULLET_CREATE", this, null, new Dictionary<string, object> { { "Bullet", bullet },{ "Player", player } });
    }

    /// <summary>
    /// 移除目标子弹
    /// </summary>
    /// <param name="bulletId">服务器ID</param>
    /// <param name="isShowNet">是否显示 子弹飞出屏幕后的 鱼网 表现</param>
    public bool RemoveBullet(int bulletId, bool isShowNet = false)
    {
        // TryGetValue leaves bullet null when the id is missing, so the return value tells whether
        // anything was removed.
        ObjFire bullet = null;
        if (RoomBulletMap.TryGetValue(bulletId, out bullet))
        {
            // The bullet's seat must still have a player, because the result is dereferenced
            // straight away.
            RoomPlayer player = GetPlayerBySeatId(bullet.SeatId);
            if (player.IsPlayerself())
            {
                --PlayerBulletActiveCount;
            }

            // The destroy message goes out while the bullet is still in the map.
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BULLET_DESTROY", this, null,
                new Dictionary<string, object> { { "Bullet", bullet }, { "IsShowNet", isShowNet } });
            RoomBulletMap.Remove(bulletId);
            
        }
        return !(bullet == null);
    }

    public bool RemoveBulletFromWaitingQueue(ObjFire bullet)
    {
        return RoomBulletWaitingList.Remove(bullet);
    }

    /// <summary>
    /// Bullets the local player may still fire; a limit of 20 with 18 active gives 2.
    /// </summary>
    public int GetBulletPermit()
    {
        return PlayerBulletLimit - PlayerBulletActiveCount;
    }

    public void ClearBulletWhenPlayerLeave(int seatId)
    {
        // The matching bullets are copied into a list first, because the loop removes them from
        // the map.
        List<ObjFire> bullets = RoomBulletMap.Values.Where(r => r.SeatId == seatId).ToList();
        foreach (ObjFire bullet in bullets)
        {
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BULLET_DESTROY", this, null,
                new Dictionary<string, object> { { "Bullet", bullet }, { "IsShowNet", false } });
            RoomBulletMap.Remove(bullet.BulletId);
        }
    }

    /// <summary>
    /// Gives a bullet its server id and sends the hits it collected while it had none.
    /// ROOM_BULLET_UPDATE_INFO goes out before the change, so listeners see the old id on the
    /// bullet and the new one in the message. The entry is re-keyed by removing it, updating the
    /// bullet and adding it back, and Add throws if the new id is already taken.
    /// </summary>
    public void AcceptNewBulletInfo(ObjFire bullet,int newBulletId,int lockFishId)
    {
        //如果服务器子弹在本地存在，则换新ID处理，否则从待处理列表中移除
        if (RoomBulletMap.ContainsKey(bullet.BulletId))
        {
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BULLET_UPDATE_INFO", this, null,
                new Dictionary<string, object> { { "Bullet", bullet }, { "NewBulletId", newBulletId } });
            RoomBulletMap.Remove(bullet.BulletId);
            bullet.AcceptNewBulletInfo(newBulletId, lockFishId);
            RoomBulletMap.Add(bullet.BulletId, bullet);
        }
        else
        {
            RoomBulletWaitingList.Remove(bullet);
        }

        //对于仍在命中队列的鱼
        foreach (KeyValuePair<int, int[]> nettedFish in bullet.WaitingHitFishList)
        {
            // A positive key means a fish hit with its entry array; otherwise the queued entry
            // becomes a boss hit.
            if (nettedFish.Key > 0)
            {
                if (bullet.IsPenetrate)
                {
                    // For penetrating bullets, a result of -1 from checkPenetrateHit means no
                    // request is sent for this entry.
                    long BatteryTypeValue = GopherRoomController.checkPenetrateHit(bullet.GunValue);
                    if (BatteryTypeValue != -1)
                    {
                        SingleBratador<NetWorkcCon>.Instance.SendAcrossHitReq(newBulletId, nettedFish.Key, nettedFish.Value, BatteryTypeValue);
                    }
                }
                else
                {
                    SingleBratador<NetWorkcCon>.Instance.SendHitReq(newBulletId, nettedFish.Key, nettedFish.Value);
                }
            }
            else
            {
                if (bullet.IsPenetrate)
                {
                    long BatteryTypeValue = GopherRoomController.checkPenetrateHit(bullet.GunValue);
                    if (BatteryTypeValue != -1)
                    {
                        SingleBratador<NetWorkcCon>.Instance.SendAcrossBossHitReq(newBulletId, BatteryTypeValue);
                    }
                }
                else
                {
                    SingleBratador<NetWorkcCon>.Instance.SendBossHitReq(newBulletId);
                }
            }
        }
        // Cleared so the same queued hits are never sent twice.
        bullet.WaitingHitFishList.Clear();
    }

    public void AddBulletToWaitingList(ObjFire bullet)
    {
        RoomBulletWaitingList.Add(bullet);
    }

    public void UseItem(ItemInfo info, RoomPlayer player)
    {
        // The effect duration comes from EffectParam[0] only for the listed sub ids; every other
        // item gets 0. The value is added unchanged to the server timestamp, so 5000 at time T
        // gives an end time of T + 5000.
        var itemProperty = TGameItemHelper.GetRow(info.ItemID, info.ItemSubID);


        int endTime = 0;
        switch (itemProperty.SubId)
        {
            case 1:
            case 2:
            case 4:
            case 5:
            case 15:
                endTime = int.Parse(itemProperty.EffectParam[0].ToString());
                break;
            default:
                endTime = 0;
                break;
        }

        var itemUsingInfo = new ItemUsingInfo(info.ItemID, info.ItemSubID, info.ItemCount, itemProperty.Cd, TimeController.GetServerTimestamp() + (ulong)endTime, player.ServerSeat);
        player.AddItemUsingInfo(itemUsingInfo);
    }

    public void AddItemUsingInfo(DRAROZA.CLFRChojiDishu_ItemUsingInfo info)
    {
        // Server-reported usage: count 1 and cooldown 0. A player must sit at seat_id, because the
        // result is dereferenced.
        var itemUsingInfo = new ItemUsingInfo(info.item_id, info.item_sub_id, 1, 0, info.end_time, info.seat_id);
        RoomPlayer targetPlayer = GetPlayerBySeatId(info.seat_id);
        targetPlayer.AddItemUsingInfo(itemUsingInfo);
    }

    #region 弹头
    /// <summary>
    /// Only records the item when at least one bonus fish is on screen. The lock request waits for
    /// the target-selection message handled in onSelectFishResult.
    /// </summary>
    public void UseBomb(int itemId, int itemSubId, long count)
    {
        if (findAllBonusFish().Count > 0)
        {
            tryUseBombInfo = new ItemInfo(itemId, itemSubId, count);
        }
        else {
            SingleBratador<GameMainController>.Instance.CreateHintMsg("场上没有奖金地鼠,请稍后发射弹头");
        }
    }

    /// <summary>
    /// Scans spawned fish objects rather than ObjDemoMap and keeps those whose config FishType is 5
    /// and that are on screen and valid.
    /// </summary>
    List<bObjBase> findAllBonusFish()
    {
        List<bObjBase> result = new List<bObjBase>();

        var fishes = FiObjpawn.Instance.Fishes;
        foreach(bObjBase fish in fishes)
        {
            var fc = TGopherHelper.GetRow(fish.ConfigID);
            if (fc.FishType == 5 && fish.CheckInScreen()&&fish.IsValid())
            {
                result.Add(fish);
            }
        }

        return result;
    }

    void onSelectFishResult(Msg msg)
    {
        // Only result 1 sends a lock request; any other result leaves tryUseBombInfo as it is.
        int result = int.Parse(msg["result"].ToString());
        if (result == 1)
        {
            bObjBase fish = msg["fish"] as bObjBase;
            SingleBratador<NetWorkcCon>.Instance.SendWarheadLockReq(tryUseBombInfo, fish.FishID);
        }
    }

    void onWarheadLockAck(Msg msg)
    {
        DRAROZA.CLFRChojiDishu_WarheadLockAck protocolObj = msg.Content as DRAROZA.CLFRChojiDishu_WarheadLockAck;
        switch (protocolObj.errcode)
        {
            case 0:
                // On success the item is applied to the local player and the countdown starts;
                // Update then sends the boom request after bombBoomDelay.
                UseItem(new ItemInfo(tryUseBombInfo.ItemID, tryUseBombInfo.ItemSubID, tryUseBombInfo.ItemCount), Playerself);
                bombBoomCount = bombBoomDelay;
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(protocolObj);
                Debug.LogError("系统错误1");
                break;
        }
    }

    void warheadBoomReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendWarheadBoomReq();
    }

    void onWarheadBoomAck(Msg msg)
    {
        DRAROZA.CLFRChojiDishu_WarheadBoomAck protocolObj = msg.Content as DRAROZA.CLFRChojiDishu_WarheadBoomAck;
        switch (protocolObj.errcode)
        {
            case 0:
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(protocolObj);
                Debug.LogError("系统错误1");
                break;
        }
    }
    
    void onMultipleHitChangeAck(Msg msg)
    {
        DRAROZA.CLFRChojiDishu_MultipleHitChangeAck protocolObj = msg.Content as DRAROZA.CLFRChojiDishu_MultipleHitChangeAck;
        switch (protocolObj.errcode)
        {
            case 0:
                // On success the new rate is stored on the global player object rather than in
                // this module.
                SingleBratador<GameMainController>.Instance.Player.SetMultipleHitRate(protocolObj.value);
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(protocolObj);
                Debug.LogError("系统错误1");
                break;
        }
    }
    #endregion
        /// <summary>
        /// Builds the fish but does not show it. It is queued as pending, and Update promotes it
        /// once its born time arrives. ViewFloor comes from the gopher config, not from the
        /// message.
        /// </summary>
        public void AddFish(DRAROZA.CLFRChojiDishu_FishAppearInfo info)
    {
        ObjDemo fish = new ObjDemo();
        fish.FishID = info.fish_id;
        fish.ConfigID = info.config_id;
        TGopherConfig gopher = TGopherHelper.GetRow(fish.ConfigID);
        fish.ViewFloor = gopher.ViewFloor;
        fish.PathId = info.path_id;

        fish.AddPath(info.path_id, info.start_time, info.stop_time, info.offset_x, info.offset_y);

        fish.IsMultipleGroup = info.is_multiple_group == 1;

        foreach (var timeRate in info.rates)
        {
            fish.AddTimeRate(timeRate.time, timeRate.duration, timeRate.rate, timeRate.reason);
        }

        AppearFishList.Add(fish);
        IsAppearFishListDirty = true;
    }

    /// <summary>
    /// Affects only fish that are still pending; fish already born are left untouched. The dirty
    /// flag makes Update re-sort by GetRealTimeForBorn.
    /// </summary>
    public void AddTimeRateToNotBornFish(int fishId, ulong realTime, ulong durationInMillionSeconds, int rateInTenThousand, int reason)
    {
        ObjDemo fish = AppearFishList.Find(a => a.FishID == fishId);
        if (fish != null)
        {
            fish.AddTimeRate(realTime, durationInMillionSeconds, rateInTenThousand, reason);
            IsAppearFishListDirty = true;
        }
    }

    /// <summary>
    /// Removes the fish with no reward: zero gold and integral, no player, no items.
    /// </summary>
    public void RemoveFish(ObjDemo fish)
    {
        RemoveFish(fish, 0, 0, null, null, 0);
    }

    /// <summary>
    /// The destroy message goes out before the fish leaves ObjDemoMap and fishDic. The fishDic
    /// indexers require the floor and path buckets that Update created when the fish was born.
    /// </summary>
    public void RemoveFish(ObjDemo fish, int deltaIntegral, long deltaGold, RoomPlayer player, List<ItemInfo> itemList = null, int forceWheel = 0)
    {
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FISH_DESTROY", this, null, new Dictionary<string, object>
        {
            { "Fish", fish },
            { "DeltaGold", deltaGold },
            { "Player", player },
            { "ItemList", itemList },
            { "DeltaIntegral", deltaIntegral },
            { "ForceWheel", forceWheel }
        });
        ObjDemoMap.Remove(fish.FishID);
        fishDic[fish.ViewFloor][fish.PathId].Remove(fish);
    }

    public void RemoveFish(DRAROZA.CLFRChojiDishu_FishRemoveNtf ntf, RoomPlayer player)
    {
        List<int> bornFishIds = new List<int>();
        if (ntf.fish_ids != null)
        {
            //尚未出现的鱼直接从等待列表中移除
            List<int> notBornFishIds = ntf.fish_ids.Intersect(AppearFishList.Select(a => a.FishID)).ToList();
            AppearFishList.RemoveAll(a => notBornFishIds.Contains(a.FishID));
            bornFishIds.AddRange(ntf.fish_ids.Except(notBornFishIds));
        }

        // Ids that are no longer in ObjDemoMap, for example fish that already expired, are
        // skipped.
        List<ObjDemo> removeFishList = ObjDemoMap.Values.Where(a => bornFishIds.Contains(a.FishID)).ToList();
        // The message also goes out when no fish were found but delta is non-zero; reason 1 is
        // reported as 0.
        if (bornFishIds.Count > 0 || ntf.delta != 0)
        {
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_REMOVE_FISH", this, null, new Dictionary<string, object>
            {
                { "FishList", removeFishList },
                { "Reason", ntf.reason == 1 ? 0 : ntf.reason },
                { "Player", player },
                { "Delta", ntf.delta }
            });
        }

        foreach (ObjDemo fish in removeFishList)
        {
            // Only fish still present are removed, so a fish is never destroyed twice.
            if (ObjDemoMap.ContainsKey(fish.FishID))
            {
                RemoveFish(fish);
            }
        }
    }

    /// <summary>
    /// Resolves a functional fish and its related ids in the same pending/born split, then queues
    /// it for Update. FuncFish becomes null if it was never born. The delay comes from the effect
    /// row whose FunctionalId equals Reason. DurationMin 0 gives DurationMax; otherwise DurationMin
    /// times the related count is clamped into [DurationMin, DurationMax]. For example, min 0.5 and
    /// max 3 give 2 for 4 fish and 3 for 10 fish.
    /// </summary>
    public void RemoveFish(FunctionalFish functionalFish)
    {
        List<int> bornFishIds = new List<int>();
        List<int> allFishIds = new List<int>();
        allFishIds.Add(functionalFish.FuncFish.FishID);
        allFishIds.AddRange(functionalFish.RelatedIds);

        //尚未出现的鱼直接从等待列表中移除
        List<int> notBornFishIds = allFishIds.Intersect(AppearFishList.Select(a => a.FishID)).ToList();
        AppearFishList.RemoveAll(a => notBornFishIds.Contains(a.FishID));
        bornFishIds.AddRange(allFishIds.Except(notBornFishIds));

        if (!bornFishIds.Contains(functionalFish.FuncFish.FishID))
        {
            functionalFish.FuncFish = null;
        }
        else
        {
            // The functional fish itself is taken out of the id list, so RelatedFish holds only
            // the other fish.
            bornFishIds.Remove(functionalFish.FuncFish.FishID);
        }

        functionalFish.RelatedFish = ObjDemoMap.Values.Where(a => bornFishIds.Contains(a.FishID)).ToList();

        if (!ReferenceEquals(functionalFish.FuncFish, null))
        {
            TGopherEffectConfig effect = TGopherEffectHelper.DataMap.Values.ToList().Find(t => t.FunctionalId == functionalFish.Reason);
            if (!ReferenceEquals(effect, null))
            {
                if (effect.DurationMin == 0)
                {
                    functionalFish.DelayTime = effect.DurationMax;
                }
                else
                {
                    functionalFish.DelayTime = Mathf.Clamp((float)effect.DurationMin * (float)functionalFish.RelatedFish.Count, (float)effect.DurationMin, (float)effect.DurationMax);
                }
            }
            else
            {
                functionalFish.DelayTime = 0f;
            }

            // Sent only when the functional fish itself was born, with the FunctionalFish object
            // as the content.
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FUNCTIONAL_REMOVE_FISH", this, functionalFish);
        }
        else
        {
            functionalFish.DelayTime = 0f;
        }

        // Queued even with a zero delay; Update then removes it on its next run.
        funcDelayRemoveList.Add(functionalFish);
    }

    public void AddBoss(DRAROZA.CLFRChojiDishu_BossAppearInfo info)
    {
        // config_id 0 means no boss, and the current boss is kept.
        if (info.config_id == 0)
        {
            return;

        }
        // Replaces any current boss. ROOM_BOSS_CREATE is sent later by Update, not here.
        RoomBoss = new BossManager(info.config_id, info.start_time, info.stop_time, info.left_blood);
    }

    public void BossAppeard(DRAROZA.CLFRChojiDishu_BossAppearInfo info)
    {
        if (info.config_id == 0)
        {
            return;
        }
        // Only announces the appearance; no room state changes.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BOSS_APPEARD_NTF", this, null, new Dictionary<string, object> { { "Id", info.config_id } });

    }

    public BossManager GetBoss() 
    {
        return RoomBoss;
    }

    /// <summary>
    /// 移除boss
    /// </summary>
    public void RemoveBoss(long deltaGold,RoomPlayer player, List<ItemInfo> itemList,int reason = 0,int configId = 0)
    {
        // The message goes out before RoomBoss is cleared, so listeners can still reach the boss
        // through GetBoss.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BOSS_DESTROY", this, null, new Dictionary<string, object> { { "DeltaGold", deltaGold },{ "Player", player} ,{"ItemList", itemList}, {"Reason", reason }, { "Id", configId} });
        RoomBoss = null;
    }

    public void BossHitResult(int isBoom, long currencyDelta, RoomPlayer player)
    {
        // Gold is shown only for a positive amount and a known player.
        if (currencyDelta > 0 && !ReferenceEquals(player, null))
        {
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BOSS_CREATE_GOLD", this, null, new Dictionary<string, object> { { "DeltaGold", currencyDelta }, { "Player", player } , { "RoomBoss", RoomBoss } });
        }
    }

    public void BossBloodChangeNtf(int leftBlood)
    {
        // Blood updates are ignored while no boss exists.
        if (!ReferenceEquals(RoomBoss, null))
        {
            RoomBoss.Blood = leftBlood;
        }
    }

    public TimeSpan GetNextBossTime()
    {
        if(ReferenceEquals(bossTimeSpan, null))
        {
            bossTimeSpan = TimeSpan.Zero;
        }
        // With no boss scheduled the result is zero. Otherwise it is the scheduled time minus
        // server time, which is negative once that time has passed.
        if (nextBossId == 0)
        {
            bossTimeSpan = TimeSpan.Zero;
        }
        else {
            // The timestamp is in seconds and is converted to milliseconds before conversion.
            DateTime nextBossTime = TimeController.ConvertTimestampToLocalDateTime(nextBossTimeStamp * 1000ul);
            DateTime serverTime = TimeController.GetServerDateTime();
            bossTimeSpan = nextBossTime - serverTime;
        }
        return bossTimeSpan;
    }

    public int GetNextBossId()
    {
        return nextBossId;
    }

    public void SendBossNextAppearTimeReq()
    {
        // Cleared before the request, so GetNextBossTime returns zero until the ack arrives.
        nextBossId = 0;
        nextBossTimeStamp = 0;
        SingleBratador<NetWorkcCon>.Instance.SendBossNextAppearTimeReq();
    }

    void onBossNextAppearTimeAck(Msg msg)
    {
        DRAROZA.CLFRChojiDishu_BossNextAppearTimeAck protocolObj = msg.Content as DRAROZA.CLFRChojiDishu_BossNextAppearTimeAck;
        switch (protocolObj.errcode)
        {
            case 0:
                nextBossId = protocolObj.boss_id;
                nextBossTimeStamp = protocolObj.timestamp;
                break;
            default:

                // Any error clears the schedule, just as an unscheduled boss would.
                nextBossId = 0;
                nextBossTimeStamp = 0;
                break;
        }
    }

    public void SendBossRankReq()
    {
        SingleBratador<NetWorkcCon>.Instance.SendBossRankReq();
    }

    void onBossRankAck(Msg msg)
    {
    }

    public int GetBossRankConfigId()
    {
        return bossRankConfigId;
    }

    public void BossKilledNtf(DRAROZA.CLFRChojiDishu_BossKilledNtf ntf)
    {
        int rank = ntf.rank;
        long delta = ntf.gain_currency;
        DRAROZA.CLFRChojiDishu_ItemInfo[] items = ntf.item_array;

        List<ItemInfo> itemList = new List<ItemInfo>();
        // item_array must not be null, because foreach over it throws.
        foreach (var item in items)
        {
            itemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
        }

        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BOSS_KILL_NTF", this, null,
            new Dictionary<string, object> { { "Rank", rank }, { "Delta", delta }, { "ItemList", itemList } });
    }

    /// <summary>
    /// 去转盘服务器转盘前准备工作2019/3/5
    /// </summary>
    /// <param name="seatId">转盘游戏的玩家的椅子号</param>
    public void AddTreasureOtherPlayerSeadId(sbyte seatId)
    { 
        // A player must sit at this server seat; the client seat is what listeners receive.
        int clientSeatId = GetPlayerBySeatId(seatId).GetClientSeat();
        Debug.Log(">>>>>>>>>>>&&&&&&&&&&&&&&&&&&&&&&&");
        Debug.Log(clientSeatId);
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_STAY_IN_TREASURE_GAME_SEAT", this, null, new Dictionary<string, object> { { "SeatId", clientSeatId } });
    }


    /// <summary>
    /// Filled by the treasure balance ack before CLIENT_TREASURE_GAME_BALANCE_ACK is sent.
    /// </summary>
    public long WinCurrency { get; private set; }
    public int Multiple { get; private set; }
    public void TreasureGameBalanceReq(int result_length, sbyte[] result_array) {
        // The reply arrives through onTreasureGameBalanceAck.
        SingleBratador<NetWorkcCon>.Instance.SendCLFRTreasureGameBalanceReq(result_length, result_array);
    }
    void onTreasureGameBalanceAck(Msg msg) {
        DRAROZA.CLFRChojiDishu_TreasureGameBalanceAck protocolObj = msg.Content as DRAROZA.CLFRChojiDishu_TreasureGameBalanceAck;
        switch (protocolObj.errcode)
        {
            case 0:
                // Stored before the message, so listeners can read WinCurrency and Multiple when
                // it arrives.
                WinCurrency = protocolObj.win_currency;
                Multiple = protocolObj.multiple;
                SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_TREASURE_GAME_BALANCE_ACK", this, null);
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(protocolObj);

                Debug.LogError("系统错误1");
                break;
        }
    }

    public void FishTideStart(DRAROZA.CLFRChojiDishu_FishTideStartNtf ntf)
    {
        // The setter may send ROOM_SWITCHBACKGROUND_NTF first; the tide message follows.
        FishBackgroudId = ntf.background_id;
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FISHTIDE_NTF", this, ntf);
    }

    public void EnterTreasureGame(DRAROZA.CLFRChojiDishu_TreasureGameEnterNtf ntf)
    {
        // Stores the array that GetTreasureObjectArr returns.
        treasureObjectArr = ntf.object_array;
    }

    public void OtherPlayerEnterTreasureGame(DRAROZA.CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf ntf, RoomPlayer player)
    {
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_ENTER_TREASURE_OHTER_PLAYER", this, null, new Dictionary<string, object> { { "Player", player } });
    }

    public void TreasureGameBalanceNtf(DRAROZA.CLFRChojiDishu_TreasureGameBalanceNtf ntf, RoomPlayer player, long win_currency, long multiple)
    {
        // The win values come from the parameters, not from the notification object.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_EXIT_TREASURE_OHTER_PLAYER", this, null, new Dictionary<string, object> { { "Player", player }, { "WinCurrency", win_currency }, { "Multiple", multiple } });
    }

    /// <summary>
    /// 显示转分Ntf
    /// </summary>
    public void ShowWheel1(DRAROZA.CLFRChojiDishu_ShowWheel1Ntf ntf, RoomPlayer player)
    {
        // Forwards the notification fields with the given player; this module keeps no state for
        // it.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FISH_WHEEL1", this, null, new Dictionary<string, object> { { "ConfigId", ntf.fish_config_id }, { "Multiple", ntf.multiple }, { "DeltaCurrency", ntf.delta },{"Player",player } });
    }

    /// <summary>
    /// 显示轮盘结果Ntf
    /// </summary>
    public void ShowWheel2(DRAROZA.CLFRChojiDishu_ShowWheel2Ntf ntf, RoomPlayer player)
    {
        // Like ShowWheel1, but also forwards the degree value for the wheel.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FISH_WHEEL2", this, null, new Dictionary<string, object> { { "ConfigId", ntf.fish_config_id }, { "DeltaCurrency", ntf.delta }, { "Multiple", ntf.multiple }, { "Degree", ntf.degree }, { "Player", player } });
    }
}
