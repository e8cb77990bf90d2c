/*
 * Tracks one fish's life on its path against server time. AddPath stores the fish-time birth and
 * death window and builds the MovePath from config nodes, while AddTimeRate feeds speed changes to
 * the time converter. Both mark the cached real times dirty so the next query recomputes them.
 * UpdateSnapshotInfo maps server time to fish time, turns it into a life percent, and writes the
 * id, time rate and path pose into a shared Objshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;

//到达时间和生存时间
public class ObjDemo {
    private ObjTimeCount timeConverter; // 时间转换
    private MovePath fishPath; // 时间的计算

    private ulong fishTimeForBorn;      //出生时间
    private ulong fishTimeForDead;      //消失时间
    private ulong realTimeForBorn;
    private ulong realTimeForDead;
    private bool isDirty; //配置表影响的时间
    /// <summary>
    /// Largest fish time returned so far by UpdateSnapshotInfo, used to keep progress from going
    /// backward.
    /// </summary>
    private ulong cacheFishTime;


    public bool IsMultipleGroup = false;    //是否是多珠鱼中的一条

    public ObjDemo() {
        FishID = 0;
        ConfigID = 0;
        ViewFloor = 0;

        timeConverter = new ObjTimeCount();
        fishPath = new MovePath();

        fishTimeForBorn = 0;
        realTimeForDead = 0;
        realTimeForBorn = 0;
        realTimeForDead = 0;

        isDirty = false;
        IsMultipleGroup = false;
    }

    public int FishID { get; set; }

    public int ConfigID { get; set; }

    public int ViewFloor { get; set; }

    public int PathId { get; set; }                 //线路id

    private Objshot snapshotInfo;
    /// <summary>
    /// Created lazily and reused; every UpdateSnapshotInfo overwrites the same object.
    /// </summary>
    public Objshot SnapshotInfo {
        get {
            if (snapshotInfo == null) {
                snapshotInfo = new Objshot();
            }

            return snapshotInfo;
        }
    }

    // 设置出生的点 ,设置路径的时候需要获取的服务器时间，是相对出生时间的
    public void AddPath(int pathId, ulong startTime, ulong stopTime, int offsetX, int offsetY) {
        fishTimeForBorn = startTime;    //出生时间
        fishTimeForDead = stopTime;     //消失时间

        // The path id picks the last matching path row, whose name picks the last matching way
        // row. Last throws if either lookup finds nothing.
        string pathName = TPathConfigHelper.DataMap.Values.Where(a => a.Id == pathId).ToList().Last().name;

        JArray points = TWayHelper.DataMap.Values.Where(a => a.key == pathName).ToList().Last().points;

        //初始化出生点
        List<ObjPosition> pathNodeList = new List<ObjPosition>();

        foreach (JToken item in points) {
            // Each point is a JSON array of x, y and z; the offsets shift only x and y.
            pathNodeList.Add(new ObjPosition((int)item[0] + offsetX, (int)item[1] + offsetY, (int)item[2]));
        }

        fishPath.InitPath(pathNodeList);

        // The real birth and death times depend on this window, so they are recomputed on the next
        // query.
        isDirty = true;
    }

    // 设置时间转换速率
    public void AddTimeRate(ulong time, ulong duration, int rate, int reason) {
        timeConverter.addTimeRate(time, duration, rate, reason);
        // A new rate changes how fish time maps to real time, so the cached real times are stale.
        isDirty = true;
    }

    public ulong GetRealTimeForBorn() {
        if (this.isDirty)
            this.updateData();
        return this.realTimeForBorn;
    }

    /// <summary>
    /// 判断是否到了鱼的出生时间，应该改成 服务器时间大于 realTimeForBorn；
    /// 在最后UpdateSnapshotInfo的时候，根据realTimeForBorn 做了和服务器时间的偏移，所以肯定会出现time大于realTimeForBorn
    /// </summary>
    /// <returns></returns>
    public bool IsBorned(ulong time) {
        // 中途修改了速率，需要重新计算
        if (isDirty)
            this.updateData();

        return time >= realTimeForBorn;
    }

    //判断是否到达消失时间，应该改成 服务器时间大于 realTimeForDead；
    //在最后UpdateSnapshotInfo的时候，根据realTimeForDead 做了和服务器时间的偏移，所以肯定会出现time大于realTimeForDead
    public bool IsExpired(ulong time) {
        // 中途修改了速率，需要重新计算
        if (isDirty)
            this.updateData();

        return time >= realTimeForDead;
    }

    /// <summary>
    /// 更新鱼的数据
    /// </summary>
    /// <param name="time">当前服务器时间，服务器时间为相对出生时间日常换算，鱼的数据最终都会偏移realTimeForBorn，转变为dotween的可用时间</param>
    /// <returns></returns>
    public Objshot UpdateSnapshotInfo(ulong time) {
        // 中途修改了速率(路线线路计算为时间因子)，需要重新计算
        if (isDirty)
            this.updateData();

        //获取当前时间的用于计算生死的fisTime，和用于计算timeRate的fishTime
        ulong fishTimeForExpired = (ulong)timeConverter.convertRealTimeToFishTime(time);
        float timeRate = timeConverter.getTimeRate(time);
        int timeReason = timeConverter.getReason(time);

        //由于连鱼（连鱼的实现就是多条鱼同时）排序可能先来后到，需要取较大者
        fishTimeForExpired = System.Math.Max(fishTimeForExpired, cacheFishTime);
        cacheFishTime = fishTimeForExpired;

        // Null when the clamped fish time is before birth or at or after death.
        if (fishTimeForExpired < fishTimeForBorn || fishTimeForExpired >= fishTimeForDead) {
            return null;
        }

        ////更新鱼的数据
        SnapshotInfo.fishId = FishID;           //UID
        SnapshotInfo.configId = ConfigID;       
        SnapshotInfo.timeRate = timeRate;       //时间因子
        SnapshotInfo.timeRateReason = timeReason;//时间因子原因
        
        // Example: born 1000, dead 5000 and fish time 2000 give percent 0.25 along the path.
        float percent = (float)(fishTimeForExpired - fishTimeForBorn) / (float)(fishTimeForDead - fishTimeForBorn);

        fillSnapshotInfoByPath(percent);
        return SnapshotInfo;
    }

    public float GetLifePercent(ulong time) {
        // Unlike UpdateSnapshotInfo, this does not clamp to the cached fish time, so it can report
        // less than the percent last used for the snapshot.
        ulong fishTimeForExpired = (ulong)timeConverter.convertRealTimeToFishTime(time);
        return (float)(fishTimeForExpired - fishTimeForBorn) / (float)(fishTimeForDead - fishTimeForBorn);
    }

    private void updateData() {
        // Does nothing unless dirty, so repeated queries reuse the cached conversion.
        if (!this.isDirty)
            return;

        this.isDirty = false;

        this.realTimeForBorn = timeConverter.convertFishTimeToRealTime(this.fishTimeForBorn);   //根据因子转换真实出生时间
        this.realTimeForDead = timeConverter.convertFishTimeToRealTime(this.fishTimeForDead);   //根据因子转换真实消失时间
    }    
    
    private void fillSnapshotInfoByPath(float time) {
        // 计算路径
        FishPathData tmpData = fishPath.GetData(time);

        // Path coordinates are divided by 10000 to get snapshot units; the rotation quaternion is
        // copied component by component.
        this.SnapshotInfo.x = tmpData.position.x / 10000;
        this.SnapshotInfo.y = tmpData.position.y / 10000;
        this.SnapshotInfo.z = tmpData.position.z / 10000;

        this.SnapshotInfo.qX = tmpData.rotation.x;
        this.SnapshotInfo.qY = tmpData.rotation.y;
        this.SnapshotInfo.qZ = tmpData.rotation.z;
        this.SnapshotInfo.qW = tmpData.rotation.w;        
    }
}
