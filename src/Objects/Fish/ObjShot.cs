/*
 * Plain data with no behaviour: ids, a time rate and its reason, position, four q components and
 * scale. The boss subclass adds circlePercent and behaviour.
 */
using UnityEngine;
public class Objshot
{
    public int fishId;
    public int configId;
    public float timeRate;
    public int timeRateReason;

    public float x;
    public float y;
    public float z;

    public float qX;
    public float qY;
    public float qZ;
    public float qW;
    public float scale;   
}

public class BossSnapshotInfo : Objshot
{
    public float circlePercent; //绕行百分比
    public int behaviour;
}
