/*
 * Drives a boss's timed behaviour cycle and position from its config row. The constructor loads
 * the row, builds the path class named by its PathType, and sums the cycle and move durations.
 * UpdateSnapshotInfo converts server time to fish time and finds the current behaviour and the
 * move time elapsed in this cycle. It turns that into a path percent and fills the shared
 * BossSnapshotInfo, while updateData lazily caches the real birth and death times.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;

// bossManager的主要功能是： 1： 加载comfig配置数据； 2： 根据配置数据，处理Boss逻辑，
public class BossManager {
    public bool IsCreate;

    public int ConfigID { get; set; }

    public TGopherBossConfig config;

    // Boss游动一圈的生命周期。 1ms为单位
    private ulong singleCircleTime;

    // Boss实际移动的生命周期
    private ulong singleMoveTime;

    private ObjTimeCount timeConverter; 
    private BossMovePath bossPath;

    private ulong fishTimeForBorn;
    private ulong fishTimeForDead;
    private ulong realTimeForBorn;
    private ulong realTimeForDead;

    private bool isDirty;
    private ulong cacheFishTime;

    private BossSnapshotInfo snapshotInfo;

    /// <summary>
    /// Created on first access and reused, so every caller sees the same object, overwritten by
    /// each UpdateSnapshotInfo.
    /// </summary>
    public BossSnapshotInfo SnapshotInfo {
        get {
            if (snapshotInfo == null) {
                snapshotInfo = new BossSnapshotInfo();
            }

            return snapshotInfo;
        }
    }

    private int blood;
    public int Blood {
        get {
            return blood;
        }

        set {
            // Only a real change posts ROOM_BOSS_BLOOD_CHANGE, carrying the old and new values,
            // before the field is overwritten. The constructor sets the field directly, so no
            // message is sent at creation.
            if (blood != value) {
                SingInstance<MsgCenter>.Instance.SendMsg("ROOM_BOSS_BLOOD_CHANGE", null, null, new object[] {
                    new Dictionary<string, object> {
                        {
                            "OldValue", blood
                        }, {
                            "NewValue", value
                        }
                    }
                });
                blood = value;
            }
        }
    }

    public BossManager(int configId, ulong startTime, ulong stopTime, int leftBlood) {
        IsCreate = false;

        // 数据基本是id对应的数据
        this.ConfigID = configId;

        // 基本数据
        timeConverter = new ObjTimeCount();

        fishTimeForBorn = startTime;
        fishTimeForDead = stopTime;

        isDirty = true;

        // load config ，加载行为数据
        config = TGopherBossHelper.GetRow(configId);

        // 加载boss行走路径数据
        Type bossPathType = Type.GetType(string.Format("BossPath_{0}", config.PathType));

        bossPath = (BossMovePath)Activator.CreateInstance(bossPathType);
        bossPath.InitPath(config);

        // 计算出一生周期，以及行走时间
        singleMoveTime = 0;
        singleCircleTime = 0;

        // Example: Behaviour [1,2,1] with BehaviourTime [3000,1000,3000] gives singleCircleTime
        // 7000 and singleMoveTime 6000; only behaviour 1 counts as moving.
        for (int i = 0; i < config.Behaviour.Count; i++) {
            if ((int)config.Behaviour[i] == 1) {
                singleMoveTime += (ulong)config.BehaviourTime[i];
            }

            singleCircleTime += (ulong)config.BehaviourTime[i];
        }

        blood = leftBlood;
    }

    public ulong GetRealTimeForBorn() {
        if (isDirty)
            updateData();
        return realTimeForBorn;
    }

    public ulong GetRealTimeForDead() {
        if (isDirty)
            updateData();
        return realTimeForDead;
    }

    public bool IsBorned(ulong time) {
        if (isDirty)
            updateData();

        return time >= realTimeForBorn;
    }

    public bool IsExpired(ulong time) {
        if (isDirty)
            updateData();

        return time >= realTimeForDead;
    }

    public BossSnapshotInfo UpdateSnapshotInfo(ulong time) {
        if (isDirty)
            updateData();

        //获取当前时间的用于计算生死的fisTime，和用于计算timeRate的fishTime
        ulong fishTimeForExpired = (ulong)timeConverter.convertRealTimeToFishTime(time);
        float timeRate = timeConverter.getTimeRate(time);

        //由于连鱼（连鱼的实现就是多条鱼同时）排序可能先来后到，需要取较大者
        fishTimeForExpired = System.Math.Max(fishTimeForExpired, cacheFishTime);
        cacheFishTime = fishTimeForExpired;

        // Outside the fish-time window [born, dead) there is no snapshot, and null is returned.
        if (fishTimeForExpired < fishTimeForBorn || fishTimeForExpired >= fishTimeForDead) {
            return null;
        }

        ////更新鱼的数据
        SnapshotInfo.configId = ConfigID;

        // 首先获取一次的时间percent, 用这个判断是否停止等其他的行为信息
        ulong circleSinceFishBorn = (fishTimeForExpired - this.realTimeForBorn) % singleCircleTime;
        SnapshotInfo.circlePercent = (float)circleSinceFishBorn / singleCircleTime;

        // 通过时间计算当前的行为和最后路径规划用到的时间（movePercent）
        ulong circle = 0;
        ulong timeCount = 0;

        // Finished move segments add their full time. The segment holding the current offset adds
        // only its elapsed part, and only if it is a move; its behaviour is then recorded. With
        // the table above and offset 5000, this gives 3000 + 0 + (3000 - 2000) = 4000.
        for (int i = 0; i < config.BehaviourTime.Count; i++) {
            circle = circle + (ulong)config.BehaviourTime[i];

            // 还没到此状态
            if (circle <= circleSinceFishBorn)  {
                if ((int)config.Behaviour[i] == 1) {

                    timeCount += (ulong)config.BehaviourTime[i];
                }

                continue;
            }

            // 到此状态 
            if ((int)config.Behaviour[i] == 1) {

                timeCount = timeCount + (ulong)config.BehaviourTime[i] - (circle - circleSinceFishBorn);
            }

            SnapshotInfo.behaviour = (int)config.Behaviour[i];
            break;
        }
            
        // 一次生命周期中，运动时间的百分比
        float movePercent = (float)timeCount / singleMoveTime;

        if (SeatController.IsServerSeatNegative()) {
            // For a negative server seat the percent is shifted by half a lap and reflected,
            // staying within 0–1: 0.667 becomes 0.833 and 0.2 becomes 0.3.
            if (movePercent > 0.5f) {
                movePercent = 1.5f - movePercent;
            } else {
                movePercent = 0.5f - movePercent;
            }
        }

        // m_curPathPecent
        fillSnapshotInfoByPath(movePercent);

        return SnapshotInfo;
    }

    private void updateData() {
        // Runs only when marked dirty, converting the stored fish-time window to real time through
        // the time converter.
        if (!this.isDirty)
            return;

        this.isDirty = false;

        this.realTimeForBorn = timeConverter.convertFishTimeToRealTime(this.fishTimeForBorn);
        this.realTimeForDead = timeConverter.convertFishTimeToRealTime(this.fishTimeForDead);
    }

    // 移动路线运动百分比
    private void fillSnapshotInfoByPath(float time) {
        FishPathData tmpData = bossPath.GetData(time);

        // Path units are scaled down by 10000 for the snapshot; rotation is copied as raw
        // quaternion components.
        this.SnapshotInfo.x = tmpData.position.x / 10000;
        this.SnapshotInfo.y = tmpData.position.y / 10000;
        this.SnapshotInfo.z = tmpData.position.z / 10000;

        this.SnapshotInfo.qX = tmpData.rotation.x;
        this.SnapshotInfo.qY = tmpData.rotation.y;
        this.SnapshotInfo.qZ = tmpData.rotation.z;
        this.SnapshotInfo.qW = tmpData.rotation.w;
    }
}
