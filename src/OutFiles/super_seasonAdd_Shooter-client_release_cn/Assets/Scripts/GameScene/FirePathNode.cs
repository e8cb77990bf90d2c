using System;
using UnityEngine;

/// <summary>
/// One segment of a bullet path between two timestamped positions.
/// </summary>
public class FirePathNode {
    //起始时间戳
    public UInt64 StartTimestamp;
    //起始位置
    public Vector2 StartPosition;
    //结束时间戳
    public UInt64 EndTimestamp;
    //结束位置
    public Vector2 EndPosition;
    //方向角
    public float Angle;
    //反弹方向角
    public float ReboundAngle;
}
