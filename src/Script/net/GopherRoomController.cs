/*
 * Translates server replies and broadcasts for the room game into changes on the shared
 * RoomPlayModule, the local GamePlayer and the UI panels. The enter reply resets the module and
 * opens the loading panel. The get-ready reply then fills in players, fish, item usage and boss.
 * Shots by the local player are predicted with negative-id virtual bullets, which the shoot
 * replies later map to server ids or discard. ProcessHitLogic turns a local collision into the
 * matching network request; the hit replies and broadcasts then apply currency and remove fish.
 * Two pieces of static state are shared: the virtual bullet counter and the penetrate-hit
 * reservation cache, which the enter reply must create before any penetrating hit is checked.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using DRAROZA;



/// <summary>
/// Every member is static, so the bullet counter and hit reservations live for the whole process
/// and are shared by whichever room is current.
/// </summary>
public static class GopherRoomController
{

    /// <summary>
    /// Pre-decremented before each use, so the first virtual bullet gets id -1, the next -2, and so
    /// on. The negative sign is what ProcessHitLogic tests (bulletId &lt; 0) to tell a predicted
    /// bullet from one that already has a server id. Nothing shown resets it.
    /// </summary>
    private static int currentVirtualBulletIndex=0;


    public static RoomPlayModule GetRoomModule()
    {
        // Looked up from the MsgModlManager singleton on every call rather than cached, so each
        // handler works on whatever instance the manager currently holds.
        return SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
    }
    public static void InitRoomModule()
    {
        RoomPlayModule room = GetRoomModule();
        // Clears all per-room data; ProcessExitGameAck calls this on a successful exit.
        room.InitData();
    }
    public static void ProcessEnterFishingRoomAck(CLFRChojiDishu_EnterGameAck ack, int configID)
    {
        // Only codes 0, 1 and 2 are handled. Codes 1 and 2 show a hint and then ask to leave the
        // site, and any other code is ignored.
        switch (ack.errcode)
        {
            case 0:
                {
                    // When this flag is 0 the whole success reply is dropped. Then no timestamp is
                    // set, the module is not reset and the penetrate reservation cache is not
                    // rebuilt.
                    if (GameDefine.enterfishroom == 0)
                    {
                        return;
                    }
                    // The server clock is set first, so later time-based rate and movement data
                    // are read against it.
                    TimeController.SetServerTimestamp(ack.time_stamp);
                    RoomPlayModule room = GetRoomModule();
                    // Reset runs before RoomID, MatchFinishCount and IsMatching are written, so
                    // the reset cannot wipe them.
                    room.InitData();
                    room.RoomID = ack.room_id;
                    room.MatchFinishCount = ack.match_finish_count;
                    room.IsMatching = ack.is_matching;
                    // The config row comes from the caller's configID, not from the ack. Its Type
                    // picks the room UI: for example, Type 2 selects the free-match UI. Any other
                    // Type only logs an error and leaves UiType at whatever InitData set.
                    TGopherRoomConfig config = TGopherGameHelper.GetRow(configID);
                    GameDefine.RoomViewAngle = config.ViewAngle;
                    switch (config.Type)
                    {
                        case 1: room.UiType = UIKeyManager.GopherCommonUI; break;
                        case 2: room.UiType = UIKeyManager.FishingFreeMatchUI; break;
                        case 3: room.UiType = UIKeyManager.FishingRewardMatchUI; break;
                        default: Debug.LogError("没有此类房间类型"); break;
                    }
                    // The loading panel is given the chosen room UI and scene type as its targets;
                    // everything above must be set before this call.
                    SingInstance<PanelManager>.Instance.
                        OpenPanel(UIKeyManager.LoadingGameUI, true, room.UiType,EnumSceneType.GopherScene);

                    // Starts a fresh reservation table for the new room. The index restarts at 0,
                    // so the first reservation gets key 1. Reservations left from a previous room
                    // are dropped rather than carried over to the new balance.
                    penetrateHitCacheIndex = 0;
                    penetrateHitBulletDic = new System.Collections.Generic.Dictionary<long, long>();
                }
                break;
            case 1:
                SingleBratador<GameMainController>.Instance.CreateHintMsg("最大炮倍不足尚未解锁");
                //当房间最大炮倍大于用户的最大炮倍
                SingleBratador<NetWorkcCon>.Instance.SendExitSiteReq(GameDefine.SiteId, 1);
                break;
            case 2:
                SingleBratador<GameMainController>.Instance.CreateHintMsg("房间未开放");
                SingleBratador<NetWorkcCon>.Instance.SendExitSiteReq(GameDefine.SiteId, 1);
                break;
        }
    }

    /// <summary>
    /// 如果 action==null  就是退出游戏  ，不为空即为 切场
    /// </summary>
    public static void ProcessExitGameAck(CLFRChojiDishu_ExitGameAck ack,Action action)
    {
        // On success the room module is reset before the callback runs, so a room switch starts
        // from empty room state. Code 1 shows a hint, and other codes do nothing.
        switch (ack.errcode)
        {
            case 0:
                InitRoomModule();
                if (action != null)
                {
                    action();
                }
                break;
            case 1:
                SingleBratador<GameMainController>.Instance.CreateHintMsg("不在房间中");
                break;

        }
    }
    /// <summary>
    /// 收到获取玩家信息消息
    /// </summary>
    public static void ProcessGetReadyAck(CLFRChojiDishu_GetReadyAck ack)
    {
        // A non-zero code shows the server's hint and logs; no room data is filled in.
        switch (ack.errcode)
        {
            case 0:
                {
                    //获取房间的全局配置：1.子弹速度和频率；2.鱼的速度
                    TGopherGlobalConfig globalConfig = TGopherGlobalHelper.GetRow(1);
                    // Each rate is converted through ToString and Double.Parse. Index 0 feeds the
                    // normal-bullet setting and index 1 the penetrating one. A value that fails to
                    // parse throws and stops the rest of this handler.
                    GameDefine.NormalBulletShootRate = Double.Parse(globalConfig.BulletRate[0].ToString());
                    GameDefine.PenetrateBulletShootRate = Double.Parse(globalConfig.BulletRate[1].ToString());
                    GameDefine.NormalBulletSpeedRate = Double.Parse(globalConfig.BulletSpeed[0].ToString());
                    GameDefine.PenetrateBulletSpeedRate = Double.Parse(globalConfig.BulletSpeed[1].ToString());
                    RoomPlayModule room = GetRoomModule();
                    // Two passes over the same array put the local player first, whatever order
                    // the server sent. For example, players [B, Self, C] are added as Self, B, C.
                    foreach (var a in ack.players)
                    {
                        if (a.user_id == SingleBratador<GameMainController>.Instance.Player.UserID)
                        {
                            room.AddPlayer(new RoomPlayer(a));
                        }
                    }
                    foreach (var b in ack.players)
                    {
                        if (b.user_id != SingleBratador<GameMainController>.Instance.Player.UserID)
                        {
                            room.AddPlayer(new RoomPlayer(b));
                        }
                    }
                    // Fish and active item effects are added in array order; empty arrays add
                    // nothing.
                    foreach (var c in ack.fishes)
                    {
                        room.AddFish(c);
                    }
                    foreach (var e in ack.item_using_array)
                    {
                        room.AddItemUsingInfo(e);
                    }

                    room.FishBackgroudId = ack.background_id;
                    // Only a value of exactly 1 counts as a boss; the same test sets
                    // GameDefine.haveboss below, so the flag and AddBoss always agree.
                    if (ack.has_boss == 1)//添加boss
                    {
                        room.AddBoss(ack.boss_info);
                    }

                    GameDefine.haveboss = ack.has_boss == 1;
                    // Set only after players, fish, items and boss are in place, so anything gated
                    // on this flag sees a populated room.
                    GameDefine.IsInFishingGame = true;
                    // Laser energy is set absolutely from the ack here, while every later handler
                    // applies it as a delta.
                    SingleBratador<GameMainController>.Instance.Player.SetLaserEnergy(ack.energy);
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }
    /// <summary>
    ///  //鱼生成之后不会立刻移动，服务器每隔1s发送后续的鱼，重复该过程
    /// </summary>
    public static void ProcessFishAppearNtf(CLFRChojiDishu_FishAppearNtf ntf)
    {
        // Fish are added in array order; an empty list changes nothing.
        RoomPlayModule room = GetRoomModule();
        foreach (var fish in ntf.fishes)
        {
            room.AddFish(fish);
        }
    }
    /// <summary>
    /// 鱼倍率变化通知
    /// </summary>
    public static void ProcessFishTimeRateChangeNtf(CLFRChojiDishu_FishTimeRateChangeNtf ntf)
    {
        RoomPlayModule room = GetRoomModule();
        // Looked up by server fish id; a null result means the fish object does not exist yet on
        // this client.
        ObjDemo objFish = room.GetFishById(ntf.fish_id);
        if (objFish != null)
        {
            objFish.AddTimeRate(ntf.rate.time, ntf.rate.duration, ntf.rate.rate, ntf.rate.reason);
        }
        else//房间内一定有很多鱼没创建，是正常的，后续等鱼创建出来再补充倍率信息
        {
            room.AddTimeRateToNotBornFish(ntf.fish_id, ntf.rate.time, ntf.rate.duration, ntf.rate.rate, ntf.rate.reason);
        }
    }

    /// <summary>
    /// 玩家进入房间通知
    /// </summary>
    public static void ProcessPlayerJoinNtf(CLFRChojiDishu_PlayerJoinNtf ntf)
    {
        // The protocol player is wrapped in a new RoomPlayer each time; nothing here checks
        // whether the seat is already taken.
        RoomPlayModule room = GetRoomModule();
        room.AddPlayer(new RoomPlayer(ntf.player));
    }
    /// <summary>
    /// 玩家离开房间通知
    /// </summary>
    public static void ProcessPlayerLeaveNtf(CLFRChojiDishu_PlayerLeaveNtf ntf)
    {
        RoomPlayModule room = GetRoomModule();
        // Removal is keyed by seat id, not user id, matching how every other handler resolves
        // players.
        room.RemovePlayerBySeat(ntf.seat_id);
    }

    /// <summary>
    /// /为玩家自己创建,本地设想炮台旋转立刻开炮
    /// 创建虚拟子弹
    /// </summary>
    public static ObjFire CreateVirtualBulletForPlayerSelf(int angle,int lockFishId,bool isPenetrate, int bulletIndex = 0)
    {
        // Shows the local shot at once, before the server answers. When there is no local player,
        // nothing is created, null is returned and the counter is not touched. When FireHelper
        // returns null, the counter has still moved on and the room gets no bullet. A non-null
        // bullet is added to the room and later renamed to its server id by AcceptNewBulletInfo.
        ObjFire bullet = null;
        RoomPlayModule room = GetRoomModule();
        RoomPlayer playerSelf = room.Playerself;
        if (playerSelf != null)
        {
            bullet = FireHelper.createBullet(new Dictionary<string, object>
            {
				{"SeatId", playerSelf.ServerSeat},
				{"BulletId", --currentVirtualBulletIndex},
				{"Angle", angle },
				{"LockFishId",lockFishId },
                {"Penetrate",isPenetrate },
                {"BulletIndex",bulletIndex }
            });
            if (bullet != null)
            {
                room.AddBullet(bullet, playerSelf);
            }
        }

        return bullet;
    }

    /// <summary>
    /// On success the ack's currency and laser deltas go to the GamePlayer, bullets left drops by
    /// the multiple, and the predicted bullet takes the server id and lock target. For example,
    /// multiple 5 gives DeltaBulletsLeft(-5). On failure the predicted bullet is removed from the
    /// room and from the waiting queue, so queued hits on it are not sent.
    /// </summary>
    public static void ProcessShootAck(CLFRChojiDishu_ShootAck ack, int angle, ObjFire bullet)
    {
        RoomPlayModule room = GetRoomModule();
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ack.currency_delta, 0);
                        SingleBratador<GameMainController>.Instance.Player.DeltaLaserEnergy(ack.energy_delta);

                        // Each shot costs bullets equal to the gun multiple, not one.
                        playerSelf.DeltaBulletsLeft(-1 * ack.multiple);
                        room.AcceptNewBulletInfo(bullet, ack.bullet_id, ack.lock_fish);
                    }
                }
                break;
            default:
                Debug.LogError("系统错误1");
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                room.RemoveBullet(bullet.BulletId, false);
                room.RemoveBulletFromWaitingQueue(bullet);
                break;
        }
    }
    /// <summary>
    /// Multi-bullet version of ProcessShootAck. bullets[i] is matched with ack.bullet_array[i] by
    /// position for bullet_len entries, so the caller's array must be in send order and hold at
    /// least bullet_len bullets.
    /// </summary>
    public static void ProcessCloneShootAck(CLFRChojiDishu_MultiShootAck ack, ObjFire[] bullets)
    {
        RoomPlayModule room = GetRoomModule();
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ack.currency_delta, 0);
                        SingleBratador<GameMainController>.Instance.Player.DeltaLaserEnergy(ack.energy_delta);
                        // The cost scales with bullet count: 3 bullets at multiple 10 gives
                        // DeltaBulletsLeft(-30).
                        playerSelf.DeltaBulletsLeft(-ack.bullet_len * ack.multiple);
                        for (int i = 0; i < ack.bullet_len; i++)
                        {
                            CLFRChojiDishu_BulletInfo BulletInfo = ack.bullet_array[i];
                            room.AcceptNewBulletInfo(bullets[i], BulletInfo.bullet_id, BulletInfo.lock_fish);
                        }
                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                // On failure every predicted bullet is removed, whatever bullet_len says.
                foreach (ObjFire bullet in bullets)
                {
                    room.RemoveBullet(bullet.BulletId, false);
                    room.RemoveBulletFromWaitingQueue(bullet);
                }

                break;
        }

    }

    /// <summary>
    /// 单颗子弹  该通知为真正开炮协议
    /// </summary>
    public static void ProcessShootNtf(CLFRChojiDishu_ShootNtf ntf)
    {
        // Replays another seat's shot. The currency delta goes on that seat's RoomPlayer, and the
        // lock target may be rewritten for robot seats. The turret is then rotated, bullets left
        // reduced and a bullet with the server id created. A seat that does not resolve skips
        // everything.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (otherPlayer != null)
        {
            otherPlayer.DeltaCurrency(ntf.currency_delta);
            if(otherPlayer.IsRobot())
            {
                // Lock rewriting happens only when the robot's shot is locked on something
                // (lock_fish > 0).
                if(ntf.lock_fish>0)
                {
                    // Id -1 is the same value ProcessHitLogic queues for boss hits. When an object
                    // exists under it, it is cast to FiBossbasde and the lock moves to its first
                    // visible part.
                    bObjBase fish = FiObjpawn.Instance.FindFishById(-1);
                    if(!object.ReferenceEquals(fish,null))
                    {
                        var visibleList = (fish as FiBossbasde).GetVisibleParts();
                        ntf.lock_fish = visibleList[0];
                    }else
                    {
                        bObjBase targetFish = FiObjpawn.Instance.FindFishById(ntf.lock_fish);
                        // Without that object, a missing, off-screen or invalid target clears the
                        // lock to 0. The field is changed inside ntf itself, so the rotation and
                        // bullet below use the rewritten value.
                        if(targetFish==null || targetFish.CheckInScreen()==false ||targetFish.IsValid()==false)
                        {
                            ntf.lock_fish = 0;
                        }
                    }
                }
            }


            // The turret is rotated before the bullet is created, using one-element arrays for the
            // single shot.
            otherPlayer.SetRotationAngle(new int[1] { ntf.angle }, new int[1] { ntf.lock_fish });
            otherPlayer.DeltaBulletsLeft(-1 * ntf.multiple);
            ObjFire bullet = FireHelper.createBullet(new Dictionary<string, object>
            {
				{"SeatId", otherPlayer.ServerSeat},
				{"BulletId", ntf.bullet_id},
				{"Angle", ntf.angle },
				{"LockFishId", ntf.lock_fish },
            });
            if (bullet != null)
            {
                room.AddBullet(bullet, otherPlayer);
            }
        }
    }
    /// <summary>
    /// 处理多颗子弹同时出现的位置与封包通讯
    /// </summary>
    public static void ProcessMultiShootNtf(CLFRChojiDishu_MultiShootNtf ntf)
    {
        // Multi-bullet broadcast. Each bullet gets the same robot retarget as the single shot and
        // is created with its 1-based index and the total count. The turret is rotated once at the
        // end with all angles.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer player = room.GetPlayerBySeatId(ntf.seat_id);
        if (player != null)
        {
            player.DeltaCurrency(ntf.currency_delta);
            CLFRChojiDishu_BulletInfo[] bulletInfos = ntf.bullet_array;
            int[] angleArray = new int[ntf.bullet_len];
            for (int i = 0; i < bulletInfos.Length; i++)
            {
                // Unlike the single-shot path, this retarget runs for every robot bullet without
                // first checking lock_fish > 0.
                if(player.IsRobot())
                {
                    bObjBase fish = FiObjpawn.Instance.FindFishById(-1);
                    if(!object.ReferenceEquals(fish,null))
                    {
                        var visibleList = (fish as FiBossbasde).GetVisibleParts();
                        bulletInfos[i].lock_fish = visibleList[0];
                    }else
                    {
                        bObjBase targetFish = FiObjpawn.Instance.FindFishById(bulletInfos[i].lock_fish);
                        if(targetFish==null || targetFish.CheckInScreen()==false ||targetFish.IsValid()==false)
                        {
                            bulletInfos[i].lock_fish = 0;
                        }
                    }
                }
                
                
                
                angleArray[i] = bulletInfos[i].angle;
                ObjFire bullet = FireHelper.createBullet(new Dictionary<string, object>
                {
                    {"SeatId", player.ServerSeat},
                    {"BulletId", bulletInfos[i].bullet_id},
                    {"Angle", bulletInfos[i].angle },
                    {"LockFishId", bulletInfos[i].lock_fish },
                    {"BulletIndex",i+1 },
                    {"BulletLength",bulletInfos.Length }
                });
                if (bullet != null)
                {
                    room.AddBullet(bullet, player);
                }
            }
            // The lock ids are read after the loop, so they carry any retargeting done above.
            player.SetRotationAngle(angleArray, bulletInfos.Select(a => a.lock_fish).ToArray());

            // Same cost rule as the own-shot ack: bullet_len times multiple.
            player.DeltaBulletsLeft(-ntf.bullet_len * ntf.multiple);

        }
    }

    /// <summary>
    /// 4d玩家源炮请求返回
    /// </summary>
    public static void ProcessAcrossShootAck(CLFRChojiDishu_AcrossShootAck ack, int angle, ObjFire bullet)
    {
        // Reply for the local player's penetrating shot. On success only the server id is
        // attached, with lock 0; currency and bullets left are not touched here and are settled by
        // the penetrate hit replies. Failure removes the predicted bullet the same way as
        // ProcessShootAck.
        RoomPlayModule room = GetRoomModule();
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        room.AcceptNewBulletInfo(bullet, ack.bullet_id, 0);
                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                room.RemoveBullet(bullet.BulletId, false);
                room.RemoveBulletFromWaitingQueue(bullet);
                break;
        }
    }
    /// <summary>
    /// 4d玩家源炮通知
    /// </summary>
    public static void ProcessAcrossShootNtf(CLFRChojiDishu_AcrossShootNtf ntf)
    {
        // Another seat's penetrating shot: no currency or bullets-left change, no lock (0), and
        // the bullet is created with Penetrate true.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (otherPlayer != null)
        {
            otherPlayer.SetRotationAngle(new int[1] { ntf.angle }, new int[1] { 0 });
            ObjFire bullet = FireHelper.createBullet(new Dictionary<string, object>
            {
				{"SeatId", otherPlayer.ServerSeat},
				{"BulletId", ntf.bullet_id},
				{"Angle", ntf.angle },
				{"LockFishId", 0 },
				{"Penetrate", true}
            });
            if (bullet != null)
            {
                room.AddBullet(bullet, otherPlayer);
            }
        }

    }
    /// <summary>
    /// 4d玩家源炮请求返回
    /// </summary>
    public static void ProcessAcrossMultiShootAck(CLFRChojiDishu_AcrossMultiShootAck ack, ObjFire[] bullets)
    {
        // Multi-bullet penetrating reply; bullets are matched to ack.bullet_array by position, as
        // in ProcessCloneShootAck, with lock 0 for each.
        RoomPlayModule room = GetRoomModule();
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        for (int i = 0; i < ack.bullet_len; i++)
                        {
                            CLFRChojiDishu_AcrossBulletInfo bulletInfo = ack.bullet_array[i];
                            room.AcceptNewBulletInfo(bullets[i], bulletInfo.bullet_id, 0);
                        }


                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                foreach (ObjFire bullet in bullets)
                {
                    room.RemoveBullet(bullet.BulletId, false);
                    room.RemoveBulletFromWaitingQueue(bullet);
                }
                break;
        }
    }
    /// <summary>
    /// 4d 玩家源炮交互多颗通知
    /// </summary>
    public static void ProcessAcrossMultiShootNtf(CLFRChojiDishu_AcrossMultiShootNtf ntf)
    {


        // Builds one 0 lock per bullet so the rotation call gets arrays of matching length; no
        // robot retargeting is done for penetrating shots.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (otherPlayer != null)
        {
            List<int> lockFishList = new List<int>();
            CLFRChojiDishu_AcrossBulletInfo[] bulletInfos = ntf.bullet_array;
            int[] angleArray = new int[ntf.bullet_len];
            for (int i = 0; i < bulletInfos.Length; i++)
            {
                angleArray[i] = bulletInfos[i].angle;
                ObjFire bullet = FireHelper.createBullet(new Dictionary<string, object>
                {
				    {"SeatId", otherPlayer.ServerSeat},
				    {"BulletId", bulletInfos[i].bullet_id},
				    {"Angle", bulletInfos[i].angle },
				    {"LockFishId", 0 },
                    {"BulletIndex",i+1},
                    {"BulletLength",bulletInfos.Length },
                    {"Penetrate", true}
                });
                if (bullet != null)
                {
                    room.AddBullet(bullet, otherPlayer);
                }
                lockFishList.Add(0);
            }
            otherPlayer.SetRotationAngle(angleArray, lockFishList.ToArray());
        }
    }

    //=======================命中判断
    private static long penetrateHitCacheIndex = 0;
    /// <summary>
    /// Keys are reservation ids and values are the gun value reserved for an outstanding penetrate
    /// hit request. The key travels with the request and comes back as hitCache in the across-hit
    /// replies, which remove it. The sum of the values is the currency already committed to hits
    /// that have no answer yet.
    /// </summary>
    private static System.Collections.Generic.Dictionary<long, long> penetrateHitBulletDic;
    /// <summary>
    /// 发送命中请求   fishId = 0表示命中Boss
    /// </summary>
    public static void ProcessHitLogic(int bulletId, int fishId)
    {
        // Runs when a bullet touches a fish (fishId > 0) or the boss (any other fishId). Nothing
        // happens unless both the bullet and the target are still found.
        RoomPlayModule room = GetRoomModule();
        ObjFire bullet = room.GetBulletById(bulletId);
        if (fishId > 0)
        {
            ObjDemo fish = room.GetFishById(fishId);
            if (bullet != null && fish != null)
            {
                BulletSnapshotInfo snapInfo = bullet.SnapshotInfo;
                int[] relatedfish = null;
                // Picks the config row whose Id equals the fish's ConfigID, taking the last match;
                // with no match, Last() throws.
                var hitFish = TGopherHelper.DataMap.Values.Where(a => a.Id == fish.ConfigID).ToList().Last();

                // Only area-type fish send neighbours: fish within radius 10 of the hit fish are
                // gathered, and for other types relatedfish stays null and is passed on as null.
                if (hitFish.FishTypeServer == (int)GopherFishType.CLFR_Choji_Area_Fish)
                {
                    var newrelatedfish = FiObjpawn.Instance.FindFishByRadius(fishId, 10f);
                    relatedfish = newrelatedfish.ToArray();
                }


                if (snapInfo.IsPlayerself())
                {
                    // A predicted bullet has no server id yet, so the hit is only recorded on the
                    // bullet. A normal bullet is also queued to wait for its id, while a
                    // penetrating one is not queued here.
                    if (bulletId < 0)//虚拟子弹
                    {

                        bullet.WaitingHitFishList.Add(new KeyValuePair<int, int[]>(fishId, relatedfish));

                        if (!bullet.IsPenetrate)//如果是穿透子弹，需要等到真实网络子弹出现后再添加进队列。钩子操作在真实子弹消失时进行。
                        {
                            room.AddBulletToWaitingList(bullet);
                        }

                    }
                    else
                    {
                        if (bullet.IsPenetrate)
                        {
                            // A penetrating hit first reserves the gun value. When the reservation
                            // is refused (-1) no request is sent, yet the bullet below still keeps
                            // flying and shows its net.
                            long hitCache = checkPenetrateHit(bullet.GunValue);

                            if (hitCache != -1)
                            {

                                SingleBratador<NetWorkcCon>.Instance.SendAcrossHitReq(bulletId, fishId, relatedfish, hitCache);
                            }
                        }
                        else
                        {

                            SingleBratador<NetWorkcCon>.Instance.SendHitReq(bulletId, fishId, relatedfish);
                        }
                    }
                }
                else if (snapInfo.IsBelongToRobot() && room.IsPlayerRobotProxy())//是否属于机器人
                {
                    SingleBratador<NetWorkcCon>.Instance.SendRobotHitRpt(bulletId, fishId);
                }

                // A normal bullet ends at its first hit. A penetrating one stays alive and only
                // raises ROOM_PENETRATE_CREATE_WEB with the bullet and IsShowNet true.
                if (!bullet.IsPenetrate)//不是穿透移除子弹
                {
                    room.RemoveBullet(bulletId, true);
                }
                else
                {
                    SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PENETRATE_CREATE_WEB",null,null,new object[]
                    {
                        new Dictionary<string,object>()
                        {
                            {"Bullet",bullet },
                            {"IsShowNet",true }
                        }
                    });
                }
            }
        }
        else
        {
            // The boss branch is taken for fishId 0 and also for any negative id.
            BossManager boss = room.GetBoss();
            if (bullet != null && boss != null)
            {
                BulletSnapshotInfo snapInfo = bullet.SnapshotInfo;
                if (snapInfo.IsPlayerself())
                {
                    if (bulletId < 0)//虚拟子弹
                    {
                        // Boss hits are queued under fish id -1 with no related fish, which is how
                        // the waiting list tells them apart from fish hits.
                        bullet.WaitingHitFishList.Add(new KeyValuePair<int, int[]>(-1, null));

                        if (!bullet.IsPenetrate)//如果是穿透子弹，需要等到真实网络子弹出现后再添加进队列。钩子操作在真实子弹消失时进行。
                        {
                            room.AddBulletToWaitingList(bullet);
                        }
                    }
                    else
                    {
                        if (bullet.IsPenetrate)
                        {
                            long hitCache = checkPenetrateHit(bullet.GunValue);
                            if (hitCache != -1)
                            {
                                SingleBratador<NetWorkcCon>.Instance.SendAcrossBossHitReq(bulletId, hitCache);
                            }
                        }
                        else
                        {
                            SingleBratador<NetWorkcCon>.Instance.SendBossHitReq(bulletId);
                        }
                    }
                }
                else if (snapInfo.IsBelongToRobot() && room.IsPlayerRobotProxy())//是否属于机器人
                {
                    // The robot report passes the incoming fishId (0 or below here) unchanged.
                    SingleBratador<NetWorkcCon>.Instance.SendRobotHitRpt(bulletId, fishId);
                }
                if (!bullet.IsPenetrate)
                {
                    room.RemoveBullet(bulletId, true);
                }
                else
                {
                    SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PENETRATE_CREATE_WEB", null, null, new object[]
                    {
                        new Dictionary<string,object>()
                        {
                            {"Bullet",bullet },
                            {"IsShowNet",true }
                        }
                    });
                }
            }
        }
    }

    /// <summary>
    /// Reserves currency for one penetrate hit. It sums all open reservations and accepts only when
    /// that sum plus gunValue is at most the local player's Currency. Example: Currency 100 with 60
    /// reserved and gunValue 40 gives 100 ≤ 100, so the next key is stored and returned; gunValue
    /// 50 gives 110, so it returns -1 and stores nothing. Keys only grow within a room, so they
    /// never collide.
    /// </summary>
    public static long checkPenetrateHit(long gunValue)
    {
        long hitCacheIndex = -1;

        long total = 0;
        foreach (long k in penetrateHitBulletDic.Values)
        {
            total += k;
        }
        RoomPlayModule room = GetRoomModule();
        RoomPlayer playerSelf = room.Playerself;
        // Equality is accepted, so the player can commit exactly the whole balance.
        if ((total + gunValue) <= playerSelf.Currency)
        {
            penetrateHitCacheIndex++;

            penetrateHitBulletDic.Add(penetrateHitCacheIndex, gunValue);

            hitCacheIndex = penetrateHitCacheIndex;
        }
        return hitCacheIndex;
    }

    /// <summary>
    /// Frees a reservation; a key that is not present is left alone because Dictionary.Remove just
    /// returns false.
    /// </summary>
    private static void removeHitBullet(long cacheIndex)
    {
        penetrateHitBulletDic.Remove(cacheIndex);
    }



    public static void ProcessHitAck(CLFRChojiDishu_HitAck ack, int bulletId, int fishId)
    {
        // On success the currency, diamond and laser deltas go to the GamePlayer first. The fish
        // is removed only when is_boom is 1 and it still exists; otherwise only the balances
        // change. Other codes show the server hint and log.
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ack.currency_delta);
                        SingleBratador<GameMainController>.Instance.Player.DeltaDiamond(ack.diamond_delta);
                        SingleBratador<GameMainController>.Instance.Player.DeltaLaserEnergy(ack.energy_delta);
                        ObjDemo fish = room.GetFishById(fishId);
                        if (ack.is_boom == 1 && fish != null)
                        {
                            // Diamonds go first as item (0, 1, amount), then the server items:
                            // diamond_delta 5 plus two items gives three entries, the diamond one
                            // first.
                            List<ItemInfo> itemList = new List<ItemInfo>();
                            if (ack.diamond_delta > 0)//加钻石
                            {
                                itemList.Add(new ItemInfo(0, 1, ack.diamond_delta));
                            }
                            // Here items are read only when item_len > 0; the broadcast handlers
                            // check items for null instead.
                            if (ack.item_len > 0)//加道具
                            {
                                foreach (var item in ack.items)
                                {
                                    itemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
                                }
                            }
                            // A non-zero reason removes the fish together with its related ids
                            // through FunctionalFish; 0 uses the plain single-fish removal.
                            if (ack.related_remove_reason != 0)
                            {
                                FunctionalFish fishObj = new FunctionalFish();
                                fishObj.FuncFish = fish;
                                fishObj.RelatedIds = ack.related_fish_array.ToList();
                                fishObj.Reason = ack.related_remove_reason;
                                fishObj.Player = playerSelf;
                                fishObj.DeltaGold = ack.currency_delta;
                                fishObj.DeltaIntegral = ack.match_integral_delta;
                                fishObj.ItemList = itemList;
                                room.RemoveFish(fishObj);
                            }
                            else
                            {
                                room.RemoveFish(fish, ack.match_integral_delta, ack.currency_delta, playerSelf, itemList, 0);
                            }
                        }
                    }

                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }



    /// <summary>
    /// Same handling as ProcessHitAck, but it takes no bullet id, so the reply is applied purely by
    /// fish id.
    /// </summary>
    public static void GoPherHitAck(CLFRChojiDishu_HitAck ack, int fishId)
    {
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ack.currency_delta);
                        SingleBratador<GameMainController>.Instance.Player.DeltaDiamond(ack.diamond_delta);
                        SingleBratador<GameMainController>.Instance.Player.DeltaLaserEnergy(ack.energy_delta);
                        ObjDemo fish = room.GetFishById(fishId);
                        if (ack.is_boom == 1 && fish != null)
                        {
                            List<ItemInfo> itemList = new List<ItemInfo>();
                            if (ack.diamond_delta > 0)//加钻石
                            {
                                itemList.Add(new ItemInfo(0, 1, ack.diamond_delta));
                            }
                            if (ack.item_len > 0)//加道具
                            {
                                foreach (var item in ack.items)
                                {
                                    itemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
                                }
                            }
                            if (ack.related_remove_reason != 0)
                            {
                                FunctionalFish fishObj = new FunctionalFish();
                                fishObj.FuncFish = fish;
                                fishObj.RelatedIds = ack.related_fish_array.ToList();
                                fishObj.Reason = ack.related_remove_reason;
                                fishObj.Player = playerSelf;
                                fishObj.DeltaGold = ack.currency_delta;
                                fishObj.DeltaIntegral = ack.match_integral_delta;
                                fishObj.ItemList = itemList;
                                room.RemoveFish(fishObj);
                            }
                            else
                            {
                                room.RemoveFish(fish, ack.match_integral_delta, ack.currency_delta, playerSelf, itemList, 0);
                            }
                        }
                    }

                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }
    /// <summary>
    /// Another seat's hit. Only diamonds go directly on that seat. Its currency_delta is passed
    /// into the removal call rather than added to the seat here. OnOtherHit is called even when the
    /// fish is no longer found.
    /// </summary>
    public static void ProcessHitNtf(CLFRChojiDishu_HitNtf ntf)
    {
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (otherPlayer != null)
        {
            otherPlayer.DeltaDiamond(ntf.diamond_delta);
            ObjDemo fish = room.GetFishById(ntf.fish_id);
            ///最近一次满足条件的技能释放显示            
            SingleBratador<GameMainController>.Instance.Player.OnOtherHit(otherPlayer, fish);
            if (ntf.is_boom == 1 && fish != null)
            {
                List<ItemInfo> itemList = new List<ItemInfo>();
                if (ntf.diamond_delta > 0)//加钻石
                {
                    itemList.Add(new ItemInfo(0, 1, ntf.diamond_delta));
                }
                if (!System.Object.ReferenceEquals(ntf.items, null))//加道具
                {
                    foreach (var item in ntf.items)
                    {
                        itemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
                    }
                }
                if (ntf.related_remove_reason != 0)
                {
                    FunctionalFish fishObj = new FunctionalFish();
                    fishObj.FuncFish = fish;
                    fishObj.RelatedIds = ntf.related_fish_array.ToList();
                    fishObj.Reason = ntf.related_remove_reason;
                    fishObj.Player = otherPlayer;
                    fishObj.DeltaGold = ntf.currency_delta;
                    fishObj.DeltaIntegral = ntf.match_integral_delta;
                    fishObj.ItemList = itemList;
                    room.RemoveFish(fishObj);
                }
                else
                {
                    room.RemoveFish(fish, ntf.match_integral_delta, ntf.currency_delta, otherPlayer, itemList, 0);
                }
            }
        }
        
    }


    /// <summary>
    /// Currency and laser deltas go to the GamePlayer. BossHitResult is called only for a non-zero
    /// is_boom with a boss present, and the is_boom value is passed through as is.
    /// </summary>
    public static void ProcessBossHitAck(CLFRChojiDishu_BossHitAck ack,int bulletId)
    {
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ack.currency_delta);
                        SingleBratador<GameMainController>.Instance.Player.DeltaLaserEnergy(ack.energy_delta);
                        BossManager boss = room.GetBoss();
                        if (ack.is_boom != 0 && boss != null)
                        {
                            room.BossHitResult(ack.is_boom, ack.currency_delta, playerSelf);
                        }
                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }

    /// <summary>
    /// Nothing is added to the seat's balance here; the currency delta only reaches BossHitResult.
    /// </summary>
    public static void ProcessBossHitNtf(CLFRChojiDishu_BossHitNtf ntf)
    {
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (otherPlayer != null)
        {
            BossManager boss = room.GetBoss();
            if (ntf.is_boom != 0 && boss != null)
            {
                room.BossHitResult(ntf.is_boom, ntf.currency_delta, otherPlayer);
            }
        }
    }



    /// <summary>
    /// 4D玩家源炮请求
    /// </summary>
    public static void ProcessAcrossHitAck(CLFRChojiDishu_AcrossHitAck ack, int bulletId, int fishId, long hitCache)
    {
        // Settles a penetrate hit. currency_delta is applied with second argument 0 and
        // win_currency with the default form, then win_diamond and the laser delta. Fish removal
        // uses the win_ fields. The reservation is freed on success even when the local player is
        // missing, and also on failure, so it is held only until the reply is applied.
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        Debug.LogError("金币变化"+ack.currency_delta);
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ack.currency_delta,0);
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ack.win_currency);
                        SingleBratador<GameMainController>.Instance.Player.DeltaDiamond(ack.win_diamond);
                        SingleBratador<GameMainController>.Instance.Player.DeltaLaserEnergy(ack.energy_delta);
                        ObjDemo fish = room.GetFishById(fishId);
                        if (ack.is_boom == 1 && fish != null)
                        {
                            List<ItemInfo> itemList = new List<ItemInfo>();
                            if (ack.win_diamond > 0)//加钻石
                            {
                                itemList.Add(new ItemInfo(0, 1, ack.win_diamond));
                            }
                            if (ack.item_len > 0)//加道具
                            {
                                foreach (var item in ack.items)
                                {
                                    itemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
                                }
                            }
                            if (ack.related_remove_reason != 0)
                            {
                                FunctionalFish fishObj = new FunctionalFish();
                                fishObj.FuncFish = fish;
                                fishObj.RelatedIds = ack.related_fish_array.ToList();
                                fishObj.Reason = ack.related_remove_reason;
                                fishObj.Player = playerSelf;
                                fishObj.DeltaGold = ack.win_currency;
                                fishObj.DeltaIntegral = ack.win_match_integral;
                                fishObj.ItemList = itemList;
                                room.RemoveFish(fishObj);
                            }
                            else
                            {
                                room.RemoveFish(fish, ack.win_match_integral, ack.win_currency, playerSelf, itemList, 0);
                            }
                        }
                    }
                    removeHitBullet(hitCache);
                }
                break;
            default:
                removeHitBullet(hitCache);
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }
    /// <summary>
    /// 4D 玩家源炮交互通知
    /// </summary>
    public static void ProcessAcrossHitNtf(CLFRChojiDishu_AcrossHitNtf ntf)
    {

        // Another seat's penetrate hit: currency_delta and win_diamond go straight onto that seat,
        // and win_currency and win_match_integral are passed to the fish removal.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (otherPlayer != null)
        {
            otherPlayer.DeltaCurrency(ntf.currency_delta);
            otherPlayer.DeltaDiamond(ntf.win_diamond);
            ObjDemo fish = room.GetFishById(ntf.fish_id);
            if (ntf.is_boom == 1 && fish != null)
            {
                List<ItemInfo> itemList = new List<ItemInfo>();
                if (ntf.win_diamond > 0)//加钻石
                {
                    itemList.Add(new ItemInfo(0, 1, ntf.win_diamond));
                }
                if (!System.Object.ReferenceEquals(ntf.items, null))//加道具
                {
                    foreach (var item in ntf.items)
                    {
                        itemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
                    }
                }
                if (ntf.related_remove_reason != 0)
                {
                    FunctionalFish fishObj = new FunctionalFish();
                    fishObj.FuncFish = fish;
                    fishObj.RelatedIds = ntf.related_fish_array.ToList();
                    fishObj.Reason = ntf.related_remove_reason;
                    fishObj.Player = otherPlayer;
                    fishObj.DeltaGold = ntf.win_currency;
                    fishObj.DeltaIntegral = ntf.win_match_integral;
                    fishObj.ItemList = itemList;
                    room.RemoveFish(fishObj);
                }
                else
                {
                    room.RemoveFish(fish, ntf.win_match_integral, ntf.win_currency, otherPlayer, itemList, 0);
                }
            }
        }
    }




    /// <summary>
    /// Boss version of the penetrate hit reply. currency_delta and the laser delta go to the
    /// GamePlayer, BossHitResult receives win_currency, and the reservation is freed on both paths.
    /// </summary>
    public static void ProcessAcrossBossHitAck(CLFRChojiDishu_AcrossBossHitAck ack, int bulletId, long hitCache)
    {
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer playerSelf = room.Playerself;
                    if (playerSelf != null)
                    {
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ack.currency_delta, 0);
                        SingleBratador<GameMainController>.Instance.Player.DeltaLaserEnergy(ack.energy_delta);
                        BossManager boss = room.GetBoss();
                        if (ack.is_boom != 0 && boss != null)
                        {
                            room.BossHitResult(ack.is_boom, ack.win_currency, playerSelf);
                        }
                    }
                    removeHitBullet(hitCache);
                }
                break;
            default:
                removeHitBullet(hitCache);
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }
    /// <summary>
    /// Other seat's penetrate boss hit; only BossHitResult is driven, with win_currency.
    /// </summary>
    public static void ProcessAcrossBossHitNtf(CLFRChojiDishu_AcrossBossHitNtf ntf)
    {
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (otherPlayer != null)
        {
            BossManager boss = room.GetBoss();
            if (ntf.is_boom != 0 && boss != null)
            {
                room.BossHitResult(ntf.is_boom, ntf.win_currency, otherPlayer);
            }
        }
    }




    /// <summary>
    /// 炮倍改变请求
    /// </summary>
    public static void ProcessGunValueChangeAck(CLFRChojiDishu_GunValueChangeAck ack)
    {
        // The gun value is taken from the ack, not from what was requested, so the server's value
        // wins.
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer playerSelf = room.Playerself;
                    if (!object.ReferenceEquals(playerSelf,null))
                    {
                        playerSelf.SetGunValue(ack.gun_value);
                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }
    /// <summary>
    /// 其他玩家炮倍改变
    /// </summary>
    public static void ProcessGunValueChangeNtf(CLFRChojiDishu_GunValueChangeNtf ntf)
    {
        // Seats that do not resolve are ignored.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if(!object.ReferenceEquals(otherPlayer,null))
        {
            otherPlayer.SetGunValue(ntf.gun_value);
        }
    }


    /// <summary>
    /// 玩家使用道具
    /// </summary>
    public static void ProcessItemUseAck(CLPFDfdL_ItemUseAck ack,int itemId,int itemSubID,long count)
    {
        // The applied item is built from the caller's arguments, not from the ack.
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer playerSelf = room.Playerself;
                    if (!object.ReferenceEquals(playerSelf,null))
                    {
                        ItemInfo info = new ItemInfo(itemId, itemSubID, count);
                        room.UseItem(info, playerSelf);
                    }
                }
                break;
            // This code is swallowed without a hint or log, unlike the default branch.
            case 3:
                //道具池已处于使用中
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }
    /// <summary>
    /// 服务器同步控制的鱼被移除
    /// </summary>
    public static void ProcessFishRemoveNtf(CLFRChojiDishu_FishRemoveNtf ntf)
    {
        // The fish is removed only when the seat resolves. Its currency delta goes to the
        // GamePlayer only when that seat is the local player.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer player = room.GetPlayerBySeatId(ntf.seat_id);
        if (!object.ReferenceEquals(player,null))
        {
            room.RemoveFish(ntf, player);
        }

        if (!object.ReferenceEquals(player,null) && player.IsPlayerself())
        {
            SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ntf.delta);
            Debug.LogError("金币变化"+ntf.delta);
        }
    }
    /// <summary>
    ///  //炸弹锁定
    ///  主动推送给炮台
    /// </summary>
    public static void ProcessTreasureGameEnterNtf(CLFRChojiDishu_TreasureGameEnterNtf ntf)
    {
        // Handed on only while a local player exists; the whole notification is passed to the
        // room.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer playerSelf = room.Playerself;
        if(!object.ReferenceEquals(playerSelf,null))
        {
            room.EnterTreasureGame(ntf);
        }
    }
    /// <summary>
    /// 炮台自己炸弹鱼表演
    /// </summary>
    public static void ProcessTreasureGameAppearForOtherPlayerNtf(CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf ntf)
    {
        // The local seat is excluded; only other seats replay this here.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (!object.ReferenceEquals(otherPlayer,null) && !otherPlayer.IsPlayerself())
        {
            room.OtherPlayerEnterTreasureGame(ntf, otherPlayer);
        }
    }
    /// <summary>
    /// 炸弹鱼 表演结束
    /// </summary>
    public static void ProcessTreasureGameBalanceNtf(CLFRChojiDishu_TreasureGameBalanceNtf ntf)
    {
        // win_currency and multiple are copied out and passed alongside the full notification; the
        // local seat is excluded.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        long win_currency = ntf.win_currency;
        int multiple = ntf.multiple;
        if (!object.ReferenceEquals(otherPlayer,null) && !otherPlayer.IsPlayerself())
        {
            room.TreasureGameBalanceNtf(ntf, otherPlayer, win_currency, multiple);
        }
    }
    /// <summary>
    /// //结果为大转盘1的处理
    /// </summary>
    public static void ProcessShowWheel1Ntf(CLFRChojiDishu_ShowWheel1Ntf ntf)
    {
        // Any resolved seat gets the wheel display, but the currency delta is added to the
        // GamePlayer only for the local seat.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (!object.ReferenceEquals(otherPlayer,null))
        {
            if (otherPlayer.IsPlayerself())
            {
                SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ntf.delta);
            }
            Debug.LogError("金币变化"+ntf.delta);
            room.ShowWheel1(ntf, otherPlayer);
        }
    }
    /// <summary>
    /// //结果为大转盘2的处理
    /// </summary>
    public static void ProcessShowWheel2Ntf(CLFRChojiDishu_ShowWheel2Ntf ntf)
    {
        // Same rule as the first wheel: display for any seat, currency only for the local one.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (!object.ReferenceEquals(otherPlayer,null))
        {
            if (otherPlayer.IsPlayerself())
            {
                SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(ntf.delta);
            }
            Debug.LogError("金币变化"+ntf.delta);
            room.ShowWheel2(ntf, otherPlayer);
        }
    }

    /// <summary>
    /// //玩家手动解锁炮台倍击请求
    /// </summary>
    public static void ProcessGunUnlockAck(CLFRChojiDishu_GunUnlockAck ack)
    {
        // SetUnLockGun receives the currency delta as well, and DeltaCurrency then applies it, in
        // that order.
        switch (ack.errcode)
        {
            case 0:
                {
                    GamePlayer player = SingleBratador<GameMainController>.Instance.Player;
                    if (!object.ReferenceEquals(player,null))
                    {
                        player.SetUnLockGun(ack.max_gun_value, ack.currency_delta);
                        player.DeltaCurrency(ack.currency_delta);
                        Debug.LogError("金币变化"+ack.currency_delta);
                        player.DeltaDiamond(ack.diamond_delta);
                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }
    /// <summary>
    /// 玩家资源变化通知
    /// </summary>
    public static void ProcessSeatResourceChangedNtf(CLFRChojiDishu_SeatResourceChangedNtf ntf)
    {
        // Applies both deltas to any resolved seat, the local one included.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (!object.ReferenceEquals(otherPlayer,null))
        {
            otherPlayer.DeltaCurrency(ntf.currency_delta);
            otherPlayer.DeltaDiamond(ntf.diamond_delta);
        }
    }

    /// <summary>
    /// 其他玩家使用道具
    /// </summary>
    public static void ProcessSeatItemUsedNtf(CLFRChojiDishu_SeatItemUsedNtf ntf)
    {
        // Another seat's item use goes through the same UseItem path as the local item reply.
        int seatId = ntf.seat_id;
        CLFRChojiDishu_ItemInfo itemInfo = ntf.item;
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(seatId);
        if (!object.ReferenceEquals(otherPlayer,null))
        {
            ItemInfo info = new ItemInfo(itemInfo.item_id, itemInfo.item_sub_id, itemInfo.item_count);
            room.UseItem(info, otherPlayer);
        }
    }
    /// <summary>
    /// //炸弹锁定
    /// 广播给其他炮
    /// 为了渲染的功能点的搜索
    /// </summary>
    public static void ProcessSeatBombLockNtf(CLFRChojiDishu_WarheadLockNtf ntf)
    {
        // A lock notification is treated as item use, with an ItemInfo built from the
        // notification's own fields.
        int seatId = ntf.seat_id;
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(seatId);
        if (!object.ReferenceEquals(otherPlayer,null))
        {
            ItemInfo info = new ItemInfo(ntf.item_id, ntf.item_sub_id, ntf.item_count);
            room.UseItem(info, otherPlayer);
        }
    }
    /// <summary>
    /// 炸弹锁定后爆炸
    /// </summary>
    public static void ProcessSeatBombBoomNtf(CLFRChojiDishu_WarheadBoomNtf nft)
    {

    }

    /// <summary>
    /// 奖池金额修改通知
    /// </summary>
    public static void ProcessBonusPoolChangedNtf(CLFRChojiDishu_BonusPoolChangedNtf ntf)
    {
        // The pool belongs to GameRoomModule rather than RoomPlayModule.
        GameRoomModule gameRoom = SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>();
        gameRoom.BonusPoolChange(ntf.bonus_pool, ntf.bonus_count);
    }
    /// <summary>
    /// 服务器主动生成鱼
    /// </summary>
    public static void ProcessFishSummonNtf(CLFRChojiDishu_FishSummonNtf ntf)
    {
        // Adds a single fish through the same AddFish used for normal spawns.
        Debug.LogError("-><color=#9400D3>----/////fishCreate---- - " + ntf.fish.fish_id + "</color>");
        RoomPlayModule room = GetRoomModule();
        room.AddFish(ntf.fish);
    }
    /// <summary>
    /// 玩家切换炮台请求
    /// </summary>
    public static void ProcessGunSwitchAck(CLFRChojiDishu_GunSwitchAck ack, int gunId)
    {
        // The gun id comes from the caller; the ack carries only the result code.
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer playerSelf = room.Playerself;
                    if (!object.ReferenceEquals(playerSelf,null))
                    {
                        playerSelf.SwitchGun(gunId);
                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }

    /// <summary>
    /// 其他玩家切换炮台
    /// </summary>
    public static void ProcessGunSwitchNtf(CLFRChojiDishu_GunSwitchNtf ntf)
    {
        // Seats that do not resolve are ignored.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (!object.ReferenceEquals(otherPlayer,null))
        {
            otherPlayer.SwitchGun(ntf.gun_id);
        }
    }
    /// <summary>
    /// /请求加入挑战赛
    /// </summary>
    public static void ProcessJoinMatchAck(CLFRChojiDishu_JoinMatchAck ack)
    {
        // Starts a match. left_gun_num is added as a delta, and subtracting the current integral
        // zeroes it: an integral of 350 gives DeltaGameIntegral(-350), leaving 0.
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    room.IsMatching = 1;//挑战赛开始
                    RoomPlayer playerSelf = room.Playerself;
                    if (!object.ReferenceEquals(playerSelf,null))
                    {
                        playerSelf.DeltaBulletsLeft(ack.left_gun_num);
                        playerSelf.DeltaGameIntegral(-playerSelf.GameIntegral);
                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }

    /// <summary>
    /// //一轮赛事结束
    /// </summary>
    public static void ProcessMatchOverNtf(CLFRChojiDishu_MatchOverNtf ntf)
    {
        // Ends a round: matching is cleared, the result is stored for the panel and the count
        // rises by one. The result panel is picked by GameRoomModule.MatchType, and any other type
        // opens no panel.
        RoomPlayModule room = GetRoomModule();
        room.IsMatching = 0;
        room.MatchOverData = ntf;
        room.MatchFinishCount++;
        var type = SingInstance<MsgModlManager>.Instance.Get<GameRoomModule>().MatchType;
        switch (type)
        {
            case EnumFishingMatchType.FreeMatch:
                //弹出挑战赛结算界面
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.FishingFreeMatchResultUI);
                break;
            case EnumFishingMatchType.RewardMatch:
                //弹出奖金赛结算界面
                SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.FishingRewardMatchResultUI);
                break;
        }
    }
    /// <summary>
    /// 玩家加入竞赛通知,挑战赛，奖金赛时
    /// </summary>
    public static void ProcessJoinMatchNtf(CLFRChojiDishu_JoinMatchNtf ntf)
    {
        // Same match-start bookkeeping as the local join, applied to another seat.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (!object.ReferenceEquals(otherPlayer,null))
        {
            otherPlayer.DeltaBulletsLeft(ntf.left_gun_num);
            otherPlayer.DeltaGameIntegral(-otherPlayer.GameIntegral);
        }
    }



    //boss相关





    /// <summary>
    /// boss出现通知
    /// </summary>
    public static void ProcessBossAppearNtf(CLFRChojiDishu_BossAppearNtf ntf)
    {

        // AddBoss runs before BossAppeard, so the appearance step can find the boss.
        Debug.LogError("boss出现通知");
        RoomPlayModule room = GetRoomModule();
        room.AddBoss(ntf.boss_info);
        room.BossAppeard(ntf.boss_info);

    }
    /// <summary>
    /// Sets the remaining blood directly, not as a delta.
    /// </summary>
    public static void ProcessBossDefenceBloodChangedNtf(CLFRChojiDishu_BossDefenceBloodChangedNtf ntf)
    {

        RoomPlayModule room = GetRoomModule();
        room.RoomBoss.Blood = ntf.left_blood;
    }

    /// <summary>
    /// boss死亡通知
    /// </summary>
    public static void ProcessBossKilledNtf(CLFRChojiDishu_BossKilledNtf ntf)
    {
        // The kill notification is handled first, then the boss is removed with gain_currency and
        // the local player as the credited player.
        RoomPlayModule room = GetRoomModule();
        room.BossKilledNtf(ntf);
        room.RemoveBoss(ntf.gain_currency, room.Playerself, null);
    }
    /// <summary>
    /// 海啸开始
    /// </summary>
    public static void ProcessFishTideStartNtf(CLFRChojiDishu_FishTideStartNtf ntf)
    {
        // The whole notification is passed on.
        RoomPlayModule room = GetRoomModule();
        room.FishTideStart(ntf);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public static void Update()
    {
        // Per-frame driver for the room module; does nothing when the module lookup returns null.
        var roomModule = GetRoomModule();
        if (roomModule != null)
        {
            roomModule.Update();
        }
    }

    /// <summary>
    /// 激光器充能
    /// </summary>
    public static void ProcessEnergyStoreAck(CLFRChojiDishu_EnergyStoreAck ack)
    {
        // On success the energy delta is applied before ROOM_TRY_USE_LASER_SUCCESS is sent, so
        // listeners see the updated energy.
        switch (ack.errcode)
        {
            case 0:
                SingleBratador<GameMainController>.Instance.Player.DeltaLaserEnergy(ack.energy_delta);
                SingInstance<MsgCenter>.Instance.SendMsg("ROOM_TRY_USE_LASER_SUCCESS");
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }

    /// <summary>
    /// 激光器发射
    /// </summary>
    public static void ProcessEnergyShootAck(CLFRChojiDishu_EnergyShootAck ack)
    {
        // Each boom entry whose fish still exists is removed with its own items and related fish,
        // with integral 0. Gold and diamonds are summed over every entry, found or not, and
        // applied once at the end. Example: entries with currency 100 and 250 and diamonds 0 and 3
        // give DeltaCurrency(350) and DeltaDiamond(3). With no entries, zero deltas are still
        // applied.
        switch (ack.errcode)
        {
            case 0:
                {
                    RoomPlayModule room = GetRoomModule();
                    RoomPlayer player = room.Playerself;
                    if (player != null)
                    {
                        long gold = 0;
                        long goodsCount = 0;
                        if (ack.boom_length > 0)
                        {
                            for (int i = 0; i < ack.boom_length; i++)
                            {
                                ///整理服务器发过来的每条鱼身上带的道具
                                CLFRChojiDishu_EnergyFishBoomInfo boomInfo = ack.boom_array[i];
                                ObjDemo fish = room.GetFishById(boomInfo.fish_id);
                                if (fish != null)
                                {
                                    List<ItemInfo> itemList = new List<ItemInfo>();
                                    if (boomInfo.diamond_delta > 0)//加钻石
                                    {
                                        itemList.Add(new ItemInfo(0, 1, boomInfo.diamond_delta));
                                    }
                                    if (boomInfo.item_len > 0)//加道具
                                    {
                                        foreach (var item in boomInfo.items)
                                        {
                                            itemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
                                        }
                                    }
                                    if (boomInfo.related_remove_reason != 0)
                                    {
                                        FunctionalFish fishObj = new FunctionalFish();
                                        fishObj.FuncFish = fish;
                                        fishObj.RelatedIds = boomInfo.related_fish_array.ToList();
                                        fishObj.Reason = boomInfo.related_remove_reason;
                                        fishObj.Player = player;
                                        fishObj.DeltaGold = boomInfo.currency_delta;
                                        fishObj.DeltaIntegral = 0;
                                        fishObj.ItemList = itemList;
                                        room.RemoveFish(fishObj);
                                    }
                                    else
                                    {
                                        room.RemoveFish(fish, 0, boomInfo.currency_delta, player, itemList, 0);
                                    }

                                }
                                gold += boomInfo.currency_delta;
                                goodsCount += boomInfo.diamond_delta;
                            }


                        }
                        SingleBratador<GameMainController>.Instance.Player.DeltaCurrency(gold);
                        Debug.LogError("金币变化"+gold);
                        SingleBratador<GameMainController>.Instance.Player.DeltaDiamond(goodsCount);
                    }
                }
                break;
            default:
                SingleBratador<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
                Debug.LogError("系统错误1");
                break;
        }
    }

    /// <summary>
    /// 激光器发射通知
    /// </summary>
    public static void ProcessEnergyShootNtf(CLFRChojiDishu_EnergyShootNtf ntf)
    {
        // Another seat's laser. The turret is rotated, ROOM_OTHER_USE_LAYER is sent with player
        // and angle, and the hit fish are removed. Only diamonds are summed onto the seat, and
        // only when there are entries; currency reaches the removal calls, not the seat's balance.
        RoomPlayModule room = GetRoomModule();
        RoomPlayer otherPlayer = room.GetPlayerBySeatId(ntf.seat_id);
        if (otherPlayer != null)
        {
            otherPlayer.SetRotationAngle(new int[1] { ntf.angle }, new int[1] { 0 });
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_OTHER_USE_LAYER",null,null,
                new object[]
                {
                    new Dictionary<string,object>
                    {
                        {"Player",otherPlayer },
                        {"Angle",ntf.angle }
                    }
                });
            long goodsCount = 0;
            if (ntf.boom_length > 0)
            {
                for (int i = 0; i < ntf.boom_length; i++)
                {
                    CLFRChojiDishu_EnergyFishBoomInfo boomInfo = ntf.boom_array[i];
                    ObjDemo fish = room.GetFishById(boomInfo.fish_id);
                    if (fish != null)
                    {
                        List<ItemInfo> itemList = new List<ItemInfo>();
                        if (boomInfo.diamond_delta > 0)//加钻石
                        {
                            itemList.Add(new ItemInfo(0, 1, boomInfo.diamond_delta));
                        }
                        if (boomInfo.item_len > 0)//加道具
                        {
                            foreach (var item in boomInfo.items)
                            {
                                itemList.Add(new ItemInfo(item.item_id, item.item_sub_id, item.item_count));
                            }
                        }
                        if (boomInfo.related_remove_reason != 0)
                        {
                            FunctionalFish fishObj = new FunctionalFish();
                            fishObj.FuncFish = fish;
                            fishObj.RelatedIds = boomInfo.related_fish_array.ToList();
                            fishObj.Reason = boomInfo.related_remove_reason;
                            fishObj.Player = otherPlayer;
                            fishObj.DeltaGold = boomInfo.currency_delta;
                            fishObj.DeltaIntegral = 0;
                            fishObj.ItemList = itemList;
                            room.RemoveFish(fishObj);
                        }
                        else
                        {
                            room.RemoveFish(fish, 0, boomInfo.currency_delta, otherPlayer, itemList, 0);
                        }
                    }
                    // Counted even when the fish was not found, matching the local laser reply.
                    goodsCount += boomInfo.diamond_delta;
                }
                otherPlayer.DeltaDiamond(goodsCount);
            }
        }
    }

}
