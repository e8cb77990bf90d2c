/*
 * Places one hammer strike (bullet) on screen each frame. It looks up the ObjFire in
 * RoomPlayModule with the same BulletID and moves this transform to that snapshot's position and
 * rotation. The object's distance from the camera stays the same.
 */
using UnityEngine;

// 一次锤击（子弹）的显示：按 RoomPlayModule 里同 id 的 ObjFire 快照摆放，每帧刷新
public class BFireObj : MonoBehaviour
{
    public int BulletID;

    [HideInInspector]
    public Transform thisT;

    void Awake()
    {
        // Caches the transform once so the per-frame RefreshPosition and CheckInScreen calls reuse
        // it.
        thisT = transform;
    }

    void Update()
    {
        RefreshPosition();
    }

    // 快照坐标是屏幕的比例 (0~1)，换成屏幕坐标再换到世界坐标；角度 90 为朝上
    public void RefreshPosition()
    {
        ObjFire bullet = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>().GetBulletById(BulletID);
        // If the snapshot is gone, the object keeps its last pose; taking it off screen is left to
        // RemoveBullet.
        if (bullet == null)
        {
            return;
        }
        BulletSnapshotInfo info = bullet.SnapshotInfo;
        Camera cam = SingleLeon<GameMainController>.Instance.MainCamera;
        // Keeps the object's current camera depth so ScreenToWorldPoint returns a point on the
        // same plane it already sits on.
        float z = cam.WorldToScreenPoint(thisT.position).z;
        thisT.position = cam.ScreenToWorldPoint(new Vector3(info.x * ObjFire.DesignWidth, info.y * ObjFire.DesignHeight, z));
        thisT.localEulerAngles = new Vector3(0, 0, info.rotation - 90);
    }

    // 是否还在屏幕内（同 bObjBase.CheckInScreen）
    public bool CheckInScreen()
    {
        Vector3 p = SingleLeon<GameMainController>.Instance.MainCamera.WorldToScreenPoint(thisT.position);
        // Rect.Contains with a Vector3 tests only x and y, so the depth from WorldToScreenPoint
        // does not matter.
        return Screen.safeArea.Contains(p);
    }

    public void RemoveBullet()
    {
        // Gives the GameObject back to ObjSpawnManager.Unspawn rather than calling Destroy.
        SingleLeon<ObjSpawnManager>.Instance.Unspawn(gameObject);
    }
}
