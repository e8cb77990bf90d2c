/*
 * Keeps one on-screen object per room bullet in step with room messages from MsgCenter. Start
 * registers four handlers and OnDestroy removes the same four. The handlers spawn a bullet view
 * under this transform, re-key it to a new ID, or remove it with an optional effect. bulletList is
 * the state they share, and every lookup is a linear search by BulletID, so when two views share
 * an ID only the first one found is touched.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BFireObjSpawn : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake. Any later copy destroys its own GameObject in Awake and
    /// returns before it can replace this reference.
    /// </summary>
    public static BFireObjSpawn Instance;

    private Transform thisT;
    /// <summary>
    /// Holds live bullet views in spawn order. Views join in bulletCreate and leave in
    /// bulletDestroy. BulletList returns this same list object, not a copy.
    /// </summary>
    private List<BFireObj> bulletList = new List<BFireObj>();

    public List<BFireObj> BulletList
    {
        get
        {
            return this.bulletList;
        }
    }

    /// <summary>
    /// Returns the first view whose BulletID matches, or null when none does, for example after
    /// bulletDestroy has removed it.
    /// </summary>
    public BFireObj FindBulletById(int bulletId)
    {
        return this.bulletList.Find(delegate(BFireObj a)
            {
                return a.BulletID == bulletId;
            });
    }

    private void Awake()
    {
        if (null != Instance)
        {
            UnityEngine.Object.Destroy(this.gameObject);
            return;
        }

        Instance = this;
        this.thisT = this.transform;
    }

    void Start()
    {
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BULLET_CREATE", this.bulletCreate);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BULLET_DESTROY", this.bulletDestroy);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_BULLET_UPDATE_INFO", this.bulletUpdateInfo);
        SingInstance<MsgCenter>.Instance.AddListener("ROOM_PENETRATE_CREATE_WEB", this.createPenetrateWeb);
    }

    private void OnDestroy()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BULLET_CREATE", this.bulletCreate);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BULLET_DESTROY", this.bulletDestroy);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BULLET_UPDATE_INFO", this.bulletUpdateInfo);
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_PENETRATE_CREATE_WEB", this.createPenetrateWeb);
    }

    private void bulletCreate(Msg msg)
    {
        // The message must carry "Bullet" as an ObjFire. The view takes that bullet's ID, and
        // RefreshPosition places it before it joins the list, so later destroy, update and web
        // messages can find it.
        ObjFire bullet = msg["Bullet"] as ObjFire;
        RoomPlayer player = msg["Player"] as RoomPlayer;
        GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab("Fire/Fire_00");
        GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, this.thisT);
        BFireObj obj = go.GetComponent<BFireObj>();
        obj.BulletID = bullet.BulletId;
        obj.RefreshPosition();
        this.bulletList.Add(obj);
    }

    private void bulletDestroy(Msg msg)
    {
        ObjFire roomBullet = msg["Bullet"] as ObjFire;
        // This is a direct unbox, so a null or non-bool "IsShowNet" value throws instead of
        // defaulting to false.
        bool isShowNet = (bool)msg["IsShowNet"];
        BFireObj bulletObj = this.bulletList.Find(delegate(BFireObj a)
            {
                return a.BulletID == roomBullet.BulletId;
            });

        // Unknown IDs are ignored, for example a bullet that was already removed.
        if (null != bulletObj)
        {
            if (isShowNet)
            {
                Vector3 pos = bulletObj.thisT.localPosition;
                // The effect follows the bullet's x and y but always sits at depth -110.
                pos.z = -110f;
                GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab("GameMode/FireEffect_00");
                SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, pos, Quaternion.identity, this.thisT);
            }
            bulletObj.RemoveBullet();
            // The view is removed from the list after RemoveBullet, so a repeated destroy message
            // for the same ID finds nothing.
            this.bulletList.Remove(bulletObj);
        }
    }

    /// <summary>
    /// The old ID in "Bullet" finds the view, which then takes "NewBulletId". For example, a view
    /// with ID 5 and NewBulletId 9 afterwards answers only to 9.
    /// </summary>
    private void bulletUpdateInfo(Msg msg)
    {
        ObjFire roomBullet = msg["Bullet"] as ObjFire;
        int newBulletID = (int)msg["NewBulletId"];
        BFireObj bulletObj = this.bulletList.Find(delegate(BFireObj a)
            {
                return a.BulletID == roomBullet.BulletId;
            });
        if (null != bulletObj)
        {
            bulletObj.BulletID = newBulletID;
        }
    }

    /// <summary>
    /// Spawns an effect at the bullet's x and y at depth -110 when IsShowNet is set. Unlike
    /// bulletDestroy, the bullet stays in the list.
    /// </summary>
    private void createPenetrateWeb(Msg msg)
    {
        ObjFire roomBullet = msg["Bullet"] as ObjFire;
        bool isShowNet = (bool)msg["IsShowNet"];
        BFireObj bulletObj = this.bulletList.Find(delegate(BFireObj a)
            {
                return a.BulletID == roomBullet.BulletId;
            });

        if (null != bulletObj)
        {
            if (isShowNet)
            {
                Vector3 pos = bulletObj.thisT.localPosition;
                pos.z = -110f;
                GameObject prefab = SingInstance<ResourceManager>.Instance.LoadPrefab("GameMode/Effect_00");
                GameObject go = SingleLeon<ObjSpawnManager>.Instance.Spawn(prefab, pos, Quaternion.identity, this.thisT);
                BFireObj bullet = this.FindBulletById(roomBullet.BulletId);
                // The effect copies only the bullet's z rotation; its x and y angles stay 0.
                go.transform.localEulerAngles = new Vector3(0, 0, bullet.transform.localEulerAngles.z);
            }
        }
    }
}
