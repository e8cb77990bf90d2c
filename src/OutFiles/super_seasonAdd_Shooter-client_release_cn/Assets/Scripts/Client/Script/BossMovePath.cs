/*
 * Path generators for bosses: the base class keeps one FishPathData that GetData hands back, and
 * subclasses fill it from a time percent. BossPath_1 circles a flattened ellipse, facing its
 * travel direction with a roll that drifts toward a configured limit. It uses fixed facings at the
 * quarter points, while BossPath_2 and the base return the default pose.
 */
using System;
using UnityEngine;

public class BossMovePath {
    protected FishPathData data;
    public BossMovePath() {
        data = new FishPathData();
    }

    public virtual void InitPath(TGopherBossConfig config) {
        
    }

    /// <summary>
    /// Returns the same instance on each call; the default pose is the origin with no rotation.
    /// </summary>
    public virtual FishPathData GetData(float time) {
        return data;
    }
}

// U型 鲸鱼 , 不会调头
public class BossPath_1 : BossMovePath {
    private Vector3 lastPosition;
    private Vector3 lastEulerAngle;

    private float angleZAdd;
    private float angleZMax;

    /// <summary>
    /// Defaults only; InitPath replaces both with the config's Xstart and Xend.
    /// </summary>
    private float xMin = -400;
    private float xMax = 400;   // xMax - xMin 就是水平移动的距离

    private float rotateSpeed = 0.1f;     // 移动转动换速度
    private float zScale = 0.3f;          // 变成椭圆形状，进入深远感
    private float angleZBase = 15f;

    public BossPath_1() : base() {
        
    }
    
    public override void InitPath(TGopherBossConfig config) {
        xMin = config.Xstart;
        xMax = config.Xend;
        angleZMax = config.Zangle;
    }

    public override FishPathData GetData(float time) {
        Vector3 nextPosition = GetPoint(time);

        data.position = nextPosition;

        // Only an exact 0.25 or 0.75 enters these branches. They set a sideways facing with full
        // roll, mirrored for a negative server seat, and return without updating lastPosition.
        if (object.Equals(time, 0.25f)) {
            if(!SeatController.IsServerSeatNegative())
            {
                this.data.rotation = Quaternion.Euler(new Vector3(0f, 90f, -angleZMax));
            }else
            {
                this.data.rotation = Quaternion.Euler(new Vector3(0f, -90f, angleZMax));
            }

            return data;

        } else if (object.Equals(time, 0.75f)) {
            if(SeatController.IsServerSeatNegative())
            {
                this.data.rotation = Quaternion.Euler(new Vector3(0f, 90f, -angleZMax));
            }else
            {
                this.data.rotation = Quaternion.Euler(new Vector3(0f, -90f, angleZMax));
            }

            return data;
        }

        if (!object.ReferenceEquals(lastPosition, null)) {

            // 计算角度
            Quaternion rotation = CalculateRotation(lastPosition, nextPosition);
            Vector3 eulerAngle = rotation.eulerAngles;
            
            if (object.ReferenceEquals(lastEulerAngle, null)) {
                lastEulerAngle = Vector3.zero;
            }
        
            // Roll is carried over from the last call rather than taken from the look rotation,
            // then mapped into -180..180 so the limit checks work.
            eulerAngle.z = lastEulerAngle.z;
            eulerAngle.z = (eulerAngle.z > 180) ? eulerAngle.z - 360 : eulerAngle.z;

            // Moving toward +x drifts roll toward -angleZMax, otherwise toward +angleZMax, by
            // angleZMax / angleZBase * rotateSpeed per call. For example, angleZMax 30 gives 0.2
            // degrees per call until the limit is passed.
            if (lastPosition.x < nextPosition.x) {
                if (eulerAngle.z > -angleZMax) {
                    angleZAdd = -1 * angleZMax / angleZBase;
                } else {
                    angleZAdd =0;
                }

                eulerAngle.z += angleZAdd * rotateSpeed;
            } else {
                if (eulerAngle.z < angleZMax) {
                    angleZAdd = angleZMax / angleZBase;
                } else {
                    angleZAdd = 0;
                }

                eulerAngle.z += angleZAdd * rotateSpeed;
            }
            
            data.rotation = Quaternion.Euler(eulerAngle);
            lastEulerAngle = eulerAngle;
        }

        lastPosition = nextPosition;
        return data;
    }

    // 椭圆轨道
    private Vector3 GetPoint(float percent)
    {
        // Example with xMin -400 and xMax 400: percent 0 gives (-800,0,0), 0.25 about (0,0,-240)
        // and 0.5 (800,0,0). The x radius is xMax - xMin, and the z radius is 0.3 of it.
        float angleAll = percent * 360;	// 0.25和 0.75停止了

        float x1 = (xMax - xMin) * Mathf.Cos((angleAll) * 1 * Mathf.Deg2Rad);
        float z1 = (xMax - xMin) * Mathf.Sin((angleAll) * 1 * Mathf.Deg2Rad) * zScale;

        return new Vector3(-x1, 0, -z1);
    }

    // 计算两个点的连线向量与xAris负方向的夹角
    private Quaternion CalculateRotation(Vector3 preP, Vector3 curP) {
        Vector3 PZ = Vector3.forward;
        // The subtraction reduces to curP - preP. A zero vector returns identity, since
        // LookRotation cannot use it.
        Vector3 CP = new Vector3(curP.x, curP.y, curP.z - preP.z) - new Vector3(preP.x, preP.y, 0);

        if (CP == new Vector3(0, 0, 0)) {
            return Quaternion.Euler(0, 0, 0);
        }

        return Quaternion.LookRotation(CP);
    }
}

public class BossPath_2 : BossMovePath {
    public BossPath_2() : base() {
        
    }

    public override FishPathData GetData(float time) {
        return data;
    }
}
