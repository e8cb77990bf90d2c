/*
 * Builds a client-side bullet from a server message dictionary, and reads fish snapshots by id.
 * createBullet parses the message and finds the seat's player and cannon. It takes the muzzle's
 * screen position, undoes the seat-side angle flip, and creates an ObjFire stamped with the server
 * time.
 */
using System.Collections.Generic;
using UnityEngine;

public class FireHelper {
    public FireHelper() {
    }

    //子弹轨迹
    public static ObjFire createBullet(Dictionary<string, object> bulletInfoDic) {
        // Bullets are built only in the Gopher scene; any other scene gets null.
        if (GameDefine.SceneType != EnumSceneType.GopherScene)
            return null;

        ObjFire objFire = null;

        // These four keys are required: a missing key or a non-integer value throws rather than
        // returning null.
        int seatId = int.Parse(bulletInfoDic["SeatId"].ToString());
        int bulletId = int.Parse(bulletInfoDic["BulletId"].ToString());
        int angle = int.Parse(bulletInfoDic["Angle"].ToString());
        int lockfish = int.Parse(bulletInfoDic["LockFishId"].ToString());
        object bulletObj;

        int bulletIndex;
        if (bulletInfoDic.TryGetValue("BulletIndex", out bulletObj)) {
            bulletIndex = int.Parse(bulletObj.ToString());
        } else {
            bulletIndex = 0;
        }

        bool pene;
        if (bulletInfoDic.TryGetValue("Penetrate", out bulletObj)) {
            pene = bool.Parse(bulletObj.ToString());
        } else {
            pene = false;
        }

        RoomPlayModule roomPlayModule = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();

        RoomPlayer site = roomPlayModule.GetPlayerBySeatId(seatId);

        // 创建子弹类
        if (site != null && site.Site != null && site.Site.GetCannoCtrl(bulletIndex) != null) {
            Transform fireLocate = site.Site.GetCannoCtrl(bulletIndex).fireLocate;

            Vector3 mainCameraPos = SingleBratador<GameMainController>.Instance.MainCamera.WorldToScreenPoint(fireLocate.position);

            // 如果之前做过角度转换的,现在需要反向转换否则服务器算法出出错
            if (((seatId == 0 || seatId == 1) && SeatController.IsServerSeatNegative()) || ((seatId == 2 || seatId == 3) && !SeatController.IsServerSeatNegative())) {
                angle += 180;
            }

            objFire = new ObjFire(bulletId, seatId, site.UserID, site.GunValue, mainCameraPos.x, mainCameraPos.y, angle, lockfish, pene);

            // 创建子弹轨迹信息，子弹，包括轨迹，是需要服务器控制的
            objFire.UpdateSnapshotInfo(TimeController.GetServerTimestamp());
            objFire.CannonId = site.CannoId;
        }

        return objFire;
    }

    public static Objshot GetFishSnapshotInfo(int fishId) {
        RoomPlayModule roomPlayModule = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
        ObjDemo fish = roomPlayModule.GetFishById(fishId);
        if (fish == null)
            return null;

        // Returns the fish's shared snapshot object as last filled by its UpdateSnapshotInfo;
        // nothing is recomputed here.
        return fish.SnapshotInfo;
    }
}
