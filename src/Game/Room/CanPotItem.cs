/*
 * Models one hammer at a seat: index 0 is the main hammer and higher indexes are clones. For the
 * player's own seat, OnUpdate runs each frame: it picks a target (the locked fish, or any clone's
 * fish), aims at it or at the pressed pointer, and sets isFire when the server-time cooldown from
 * site.bulletShootCD has passed, so the caller reads isFire after OnUpdate. Other seats aim
 * through DirectToFish. OnUseItem switches lock mode and clone visibility, and PlayFire plays the
 * punch animation.
 */
using DG.Tweening;
using UnityEngine;

// 一把锤子（炮台）：瞄准、锁定、出锤判定；由 FcSiteCtrlItem 创建，自己座位的在其 OnUpdate 里驱动
public class CanPotItem
{
    public Transform trans;       // 锤子节点，转它来瞄准
    public Transform fireLocate;  // 出锤点
    public Transform imgLock;     // 锁定标记（只有自己的座位有）
    public bool isAuto;           // 自动出锤
    public bool isFire;           // 本帧是否出锤
    public bool isLock;           // 锁定道具生效中
    /// <summary>
    /// 0 means no target; -3 means part 3 of the boss.
    /// </summary>
    public int lockFishID;        // 锁定的地鼠 id，负数为 boss 的部位
    /// <summary>
    /// The z rotation is set to shootAngle - 90, so 90 (up) maps to a rotation of 0.
    /// </summary>
    public float shootAngle = 90; // 出锤角度：x 轴正向为 0，逆时针，90 朝上

    private FcSiteCtrlItem site;
    private int index;            // 0 主锤，>0 分身
    private bool isPlayer;
    /// <summary>
    /// Server timestamp of the last shot, in the same units as bulletShootCD; it starts at 0, so
    /// the first wanted shot fires at once.
    /// </summary>
    private ulong lastFireTime;
    private int lockShown;        // 锁定标记当前指着的 id

    public void Init(FcSiteCtrlItem site, int index, bool isPlayer, Transform trans)
    {
        this.site = site;
        this.index = index;
        this.isPlayer = isPlayer;
        this.trans = trans;
        // Without a fireLocate child, shots come from the hammer node itself.
        fireLocate = trans.Find("fireLocate");
        if (fireLocate == null)
        {
            fireLocate = trans;
        }
        // 主锤直接显示，分身锤等分身道具生效再显示
        trans.gameObject.SetActive(index == 0);
    }

    public void SetPosition(Vector3 pos)
    {
        trans.localPosition = pos;
    }

    // 自己的锤子：跟着锁定目标或按下的指针转，到了射击间隔就出锤
    public void OnUpdate()
    {
        // isFire is reset before the early return, so it cannot stay true for another seat's
        // hammer or a hidden one.
        isFire = false;
        if (!isPlayer || !trans.gameObject.activeSelf)
        {
            return;
        }
        // Clones always follow lockFishID, but the main hammer follows it only while a lock item
        // is active.
        Transform target = (isLock || index > 0) ? findFish(lockFishID) : null;
        refreshLockMark(target);
        bool want;
        if (target != null)
        {
            rectifyCannoRotation(mainCamera().WorldToScreenPoint(target.position));
            want = true;
        }
        else
        {
            // Presses over UI elements are ignored, so tapping a button neither aims nor fires.
            bool press = Input.GetMouseButton(0) && !GameObjTool.IsPointerOverUIObject();
            if (press)
            {
                rectifyCannoRotation(Input.mousePosition);
            }
            // A clone with no target never fires. In auto mode without a press, the main hammer
            // keeps its last angle.
            want = index == 0 && (press || isAuto);
        }
        ulong now = TimeController.GetServerTimestamp();
        // With a cooldown of 200 and a last shot at 1000, now = 1150 does not fire, while now =
        // 1200 fires and stores 1200.
        if (want && now - lastFireTime >= site.bulletShootCD)
        {
            isFire = true;
            lastFireTime = now;
        }
    }

    // 转向屏幕上的一点
    public void rectifyCannoRotation(Vector3 screenPos)
    {
        Vector3 from = mainCamera().WorldToScreenPoint(trans.position);
        // When both points are the same there is no direction, so the previous angle is kept.
        if (from.x == screenPos.x && from.y == screenPos.y)
        {
            return;
        }
        shootAngle = GameObjTool.RectifyAngle(GameObjTool.CalculateAnticlockwiseAngle(from.x, from.y, screenPos.x, screenPos.y));
        trans.localEulerAngles = new Vector3(0, 0, shootAngle - 90);
    }

    // 别的玩家的锤子：转向服务器告知的锁定目标
    public void DirectToFish(int fishId)
    {
        // The id is stored even when the target is not found, and in that case the hammer keeps
        // its current angle.
        lockFishID = fishId;
        Transform target = findFish(fishId);
        if (target != null)
        {
            rectifyCannoRotation(mainCamera().WorldToScreenPoint(target.position));
        }
    }

    // 出锤动作
    public void PlayFire()
    {
        // Completing any running tween first puts the scale back to normal, so rapid shots do not
        // stack punches.
        trans.DOKill(true);
        trans.DOPunchScale(Vector3.one * 0.2f, 0.2f);
    }

    // 道具开始 / 结束：锁定记下状态，分身显示 / 隐藏分身锤
    public void OnUseItem(TItemConfig item, bool isUse)
    {
        switch ((EnumItemEffectType)item.Effect)
        {
            case EnumItemEffectType.Lock:
                // Starting or ending a lock clears the target, so a stale id is never aimed at.
                isLock = isUse;
                lockFishID = 0;
                break;
            case EnumItemEffectType.Cloned:
                if (index > 0)
                {
                    // Only clone hammers are shown or hidden; the main hammer stays as it is.
                    trans.gameObject.SetActive(isUse);
                }
                lockFishID = 0;
                break;
        }
    }

    void refreshLockMark(Transform target)
    {
        if (imgLock == null)
        {
            return;
        }
        imgLock.gameObject.SetActive(target != null);
        if (target == null)
        {
            lockShown = 0;
            return;
        }
        // The mark follows the target in x and y but keeps its own z.
        imgLock.position = new Vector3(target.position.x, target.position.y, imgLock.position.z);
        if (lockShown != lockFishID)
        {
            // 换了目标，重放锁定标记的缩放
            lockShown = lockFishID;
            imgLock.DORestart();
        }
    }

    // 地鼠的节点；负 id 为 boss 的部位
    static Transform findFish(int fishId)
    {
        if (fishId == 0 || FiObjpawn.Instance == null)
        {
            return null;
        }
        // Every negative id looks up the object with id -1. For -3 the result is part 3 of that
        // boss, while a positive id returns the object's own transform even when the object is a
        // boss.
        bObjBase fish = FiObjpawn.Instance.FindFishById(fishId > 0 ? fishId : -1);
        if (fish == null || !fish.IsValid())
        {
            return null;
        }
        FiBossbasde boss = fish as FiBossbasde;
        return fishId < 0 && boss != null ? boss.GetPart(-fishId) : fish.transform;
    }

    static Camera mainCamera()
    {
        // Goes through GameMainController, which creates a camera when none exists.
        return SingleLeon<GameMainController>.Instance.MainCamera;
    }
}
