/*
 * Turns a time percent between 0 and 1 into a position and facing along a node path. InitPath
 * chooses a Catmull-Rom curve for more than two nodes, or a straight line otherwise, mirroring x
 * and y for a negative server seat. GetData interpolates, then derives rotation from the move
 * since its previous call, writing both into one reused FishPathData.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;

public class MovePath {
    private FishPathData data;

    private FishPathType pathType;
    private List<ObjPosition> points;

    /// <summary>
    /// Previous position returned by GetData. It starts at the origin, so the first rotation is
    /// taken relative to (0,0,0).
    /// </summary>
    private Vector3 lastPosition;

    public MovePath() {
        data = new FishPathData();
        points = new List<ObjPosition>();
    }

    // 配置表  ， 目前的类型和curve的计算方式不兼容
    public void InitPath(List<ObjPosition> pathNodeList) {
        if (pathNodeList.Count > 2) {
            pathType = FishPathType.curve;
            CreateCurvePath(pathNodeList);
        } else {
            pathType = FishPathType.linear;
            CreateLinearPath(pathNodeList);
        }

        ObjPosition position = pathNodeList[0];
        this.lastPosition = new Vector3();
    }

    public FishPathData GetData(float time) {
        if (pathType == FishPathType.curve) {
            data.position = GetCurveInterPoint(points, time);
        } else {
            data.position = GetLinearInterPoint(points, time);
        }

        // Rotation updates only when the position changes, so a stationary point keeps its last
        // facing.
        if (lastPosition != data.position) {
            data.rotation = CalculateRotation(lastPosition, data.position);
            lastPosition = data.position;
        }

        return data;
    }

    private void CreateCurvePath(List<ObjPosition> pathNodeList) {
        if (SeatController.IsServerSeatNegative()) {
            // The nodes are changed through the loop variable, so the caller's list objects are
            // mirrored in place.
            foreach (ObjPosition position in pathNodeList) {
                position.x *= -1;
                position.y *= -1;
            }
        }

        // The first and last nodes are duplicated as end controls so the curve passes through
        // every node: n nodes give n + 2 points.
        points.Clear();
        points.Add(pathNodeList[0]);

        for (int i = 0; i < pathNodeList.Count; i++) {
            points.Add(pathNodeList[i]);
        }

        points.Add(pathNodeList[pathNodeList.Count - 1]);
    }

    private void CreateLinearPath(List<ObjPosition> pathNodeList) {
        if (SeatController.IsServerSeatNegative()) {
            foreach (ObjPosition position in pathNodeList) {
                position.x *= -1;
                position.y *= -1;
            }
        }

        points.Clear();

        for (int i = 0; i < pathNodeList.Count; i++) {
            points.Add(pathNodeList[i]);
        }
    }

    private Vector3 GetCurveInterPoint(List<ObjPosition> points, float time) {
        // Example: 4 nodes give 6 points and 3 segments. Time 0.5 picks segment 1 with u 0.5, and
        // time 1 is held to segment 2 with u 1, which lands on the last node.
        int segments = points.Count - 3;
        int curNode = Mathf.Min(Mathf.FloorToInt(time * segments), segments - 1);
        float u = time * segments - curNode;

        ObjPosition p0 = points[curNode];
        ObjPosition p1 = points[curNode + 1];
        ObjPosition p2 = points[curNode + 2];
        ObjPosition p3 = points[curNode + 3];

        return new Vector3(CalculatePosition(p0.x, p1.x, p2.x, p3.x, u), CalculatePosition(p0.y, p1.y, p2.y, p3.y, u), CalculatePosition(p0.z, p1.z, p2.z, p3.z, u));
    }

    private float CalculatePosition(float a, float b, float c, float d, float u) {
        // Uniform Catmull-Rom on one axis: u 0 gives b and u 1 gives c.
        return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (-a + c) * u + 2f * b);
    }

    private Vector3 GetLinearInterPoint(List<ObjPosition> points, float time) {
        // Uses only the first two nodes, so a linear path needs at least two.
        return Vector3.Lerp(new Vector3(points[0].x, points[0].y, points[0].z), new Vector3(points[1].x, points[1].y, points[1].z), time);
    }

    // 计算两个点的连线向量与xAris负方向的夹角
    private Quaternion CalculateRotation(Vector3 preP, Vector3 curP) {
        if (GameDefine.RoomViewAngle == 1) {
            Vector3 PZ = Vector3.forward;
            // This equals curP - preP; LookRotation faces the move direction, with identity for a
            // zero move.
            Vector3 CP = new Vector3(curP.x, curP.y, curP.z - preP.z) - new Vector3(preP.x, preP.y, 0);

            if (CP == new Vector3(0, 0, 0)) {
                return Quaternion.Euler(0, 0, 0);
            }

            return Quaternion.LookRotation(CP);
        } else {
            Vector3 PY = Vector3.up;
            Vector3 CP = new Vector3(curP.x - preP.x, curP.y - preP.y, 0);
            // Signed angle from up to the move in the XY plane. For example, moving toward +x
            // gives -90, since up × right points along -z.
            float angle = Vector3.Angle(PY, CP); //向量的点积
            Vector3 cross = Vector3.Cross(PY, CP);
            float sign = Mathf.Sign(Vector3.Dot(cross, Vector3.forward));
            angle *= sign;
            // The angle spins a fixed base orientation around z, and then a 40 degree tilt about x
            // is applied.
            Quaternion xRotation = Quaternion.AngleAxis(angle, Vector3.forward) * Quaternion.Euler(-90, 90, -90);
            xRotation = Quaternion.AngleAxis(40, Vector3.right) * xRotation;
            // 头向下偏移
            return xRotation;
        }
    }
}

public class FishPathData {
    public Vector3 position; // 配置路线
    public Quaternion rotation; // 复杂的计算

    public FishPathData() {
        position = Vector3.zero;
        rotation = Quaternion.Euler(0, 0, 0);
    }
}
