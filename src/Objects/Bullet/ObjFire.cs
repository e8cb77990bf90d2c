/*
 * Simulates one bullet's flight on the client from its firing point and angle, using the server
 * timestamp taken at creation. For any later timestamp it fills a snapshot with a normalized
 * position and a rotation. The path is a list of straight segments that bounce off the
 * design-space edges. _expand creates these segments lazily while UpdateSnapshotInfo walks forward
 * through time with currentNodeIndex_. A non-penetrating bullet fired at a fish or boss part that
 * exists instead moves straight toward that target's current position. It does so until the lock
 * time runs out or the target vanishes, and from then on the bouncing path is used.
 */
using System.Collections.Generic;
using System.Linq;

public class ObjFire
{
    private int bulletId_;
    private int seatId_;
    private int userId_;
    private BulletSnapshotInfo snapshotInfo_ = new BulletSnapshotInfo();
    private long gunValue_;
    private int lockFishId_;
    private float totalLockTime_;
    private float startPosX_;
    private float startPosY_;
    private ulong startTimestamp_;
    private float startAngle_;
    private bool isPenetrate_;
    private List<FirePathNode> pathNodeList_;
    private int currentNodeIndex_;
    public int CannonId;
    public List<KeyValuePair<int, int[]>> WaitingHitFishList = new List<KeyValuePair<int, int[]>>();

    public ObjFire(int bulletId, int seatId, int userId, long gunValue, float startX, float startY, float startAngle, int lockFishId, bool isPenetrate)
    {
        bulletId_ = bulletId;
        seatId_ = seatId;
        userId_ = userId;
        gunValue_ = gunValue;
        // The lock starts cleared and is set at the end of the constructor only if the target
        // transform is found.
        lockFishId_ = 0;
        isPenetrate_ = isPenetrate;

        startPosX_ = startX;
        startPosY_ =  startY;
        // A negative start y is clamped to 0, the bottom edge of design space.
        startPosY_ = startPosY_ < 0 ? 0 : startPosY_;
        startTimestamp_ = TimeController.GetServerTimestamp();
        startAngle_ = startAngle;
        pathNodeList_ = new List<FirePathNode>();
        currentNodeIndex_ = 0;

        // Builds the first segment now, so pathNodeList_[0] exists before UpdateSnapshotInfo reads
        // it.
        _expand();

        // Penetrating bullets never lock, so totalLockTime_ stays 0 and they always follow the
        // segments.
        if(isPenetrate == true)
        {
            return;
        }

        UnityEngine.Transform ts = null;
        // Positive ids name a fish. Negative ids name a part of the boss, which is fish id -1,
        // e.g. -3 asks the boss for part 3.
        if(lockFishId > 0)
        {
            if(FiObjpawn.Instance.FindFishById(lockFishId) != null)
            {
                ts = FiObjpawn.Instance.FindFishById(lockFishId).transform;
            }
        }
        else if(lockFishId < 0)
        {
            bObjBase boss = FiObjpawn.Instance.FindFishById(-1);
            if(boss != null)
            {
                ts = (boss as FiBossbasde).GetPart(lockFishId * -1);
            }
        }

        if(ts != null)
        {
            UnityEngine.Vector3 nowPos = ts.transform.position;
            UnityEngine.Rect rect = (SingleLeon<GameMainController>.Instance.transform as UnityEngine.RectTransform).rect;
            float width = rect.width;
            float height = rect.height;
            // Converts world position to design space: world units times 100, offset by half the
            // root rect, then scaled by design size over rect size. E.g. x 2.4 with rect width
            // 1920 and DesignWidth 1920 gives (240 + 960) × 1 = 1200.
            float posX = ((nowPos.x * 100 + width * 0.5f) * DesignWidth / width);
            float posY = ((nowPos.y * 100 + height * 0.5f) * DesignHeight / height);
            float totalLength = GameObjTool.CalculateDistance(new UnityEngine.Vector2(posX, posY), new UnityEngine.Vector2(startPosX_, startPosY_));
            // Lock time is distance divided by NormalBulletSpeedRate, the same scale that
            // _constructBulletPathNode uses for a segment's duration; e.g. 600 at rate 1.2 gives
            // 500.
            totalLockTime_ = (float)(totalLength * 1000 / (1000 * GameDefine.NormalBulletSpeedRate));
            lockFishId_ = lockFishId;
        }
    }

    public BulletSnapshotInfo SnapshotInfo
    {
        get
        {
            return snapshotInfo_;
        }
    }
    public int BulletId
    {
        get
        {
            return bulletId_;
        }
    }
    public int SeatId
    {
        get
        {
            return seatId_;
        }
    }
    public int UserId
    {
        get
        {
            return userId_;
        }
    }
    public long GunValue
    {
        get
        {
            return gunValue_;
        }
    }
    public int LockFishId
    {
        get
        {
            return lockFishId_;
        }
    }
    public bool IsPenetrate
    {
        get
        {
            return isPenetrate_;
        }
    }

    public void AcceptNewBulletInfo(int newBulletId, int lockFishId)
    {
        // The lock can only be cleared here, when it was set and the new lockFishId is 0; it is
        // never set or changed.
        bulletId_ = newBulletId;
        if(lockFishId_ != 0 && lockFishId == 0)
        {
            lockFishId_ = 0;
        }
    }

    public void UpdateSnapshotInfo(ulong timestamp)
    {
        if(lockFishId_ != 0 && _fillSnapshotByLockFish(timestamp) == true)
        {
            return;
        }
        // Once the lock fails for any reason it is dropped for good. The snapshot then comes from
        // the bouncing path laid out from the firing time, so the bullet jumps to that path's
        // position.
        lockFishId_ = 0;
        FirePathNode curNode = pathNodeList_[currentNodeIndex_];
        // Skips every segment that ended before timestamp and appends new ones as needed; each
        // segment lasts at least 1, so the loop ends. The index never moves back, so an earlier
        // timestamp is not walked back to an earlier segment.
        while(timestamp > curNode.EndTimestamp)
        {
            ++currentNodeIndex_;
            if(pathNodeList_.Count == currentNodeIndex_)
            {
                curNode = _expand();
            }
            else
            {
                curNode = pathNodeList_[currentNodeIndex_];
            }
        }
        _fillSnapshotInfo(snapshotInfo_, curNode, timestamp);
    }

    public bool _fillSnapshotByLockFish(ulong timestamp)
    {
        // Fails when no lock time was computed or the time since firing exceeds it. The
        // subtraction is unsigned, so a timestamp before startTimestamp_ wraps to a huge value and
        // also fails.
        if(totalLockTime_ <= 0 || ((float)(timestamp - startTimestamp_)) > totalLockTime_)
        {
            return false;
        }

        UnityEngine.Transform ts = null;
        if(lockFishId_ > 0)
        {
            if(FiObjpawn.Instance.FindFishById(lockFishId_) != null)
            {
                ts = FiObjpawn.Instance.FindFishById(lockFishId_).transform;
            }
        }
        else if(lockFishId_ < 0)
        {
            bObjBase boss = FiObjpawn.Instance.FindFishById(-1);
            if(boss != null)
            {
                ts = (boss as FiBossbasde).GetPart(lockFishId_ * -1);
            }
        }
        // A removed fish, a missing boss or a null part ends the lock.
        if(ts == null)
        {
            return false;
        }
        UnityEngine.Vector3 nowPos = ts.transform.position;
        UnityEngine.Rect rect = (SingleLeon<GameMainController>.Instance.transform as UnityEngine.RectTransform).rect;
        float width = rect.width;
        float height = rect.height;
        float posX = ((nowPos.x * 100 + width * 0.5f) * DesignWidth / width);
        float posY = ((nowPos.y * 100 + height * 0.5f) * DesignHeight / height);

        // Linear progress from the start toward where the target is now, e.g. halfway through the
        // lock time gives the midpoint, so a moving target bends the path.
        float percent = ((float)(timestamp - startTimestamp_)) / totalLockTime_;
        float pxPos = startPosX_ + (posX - startPosX_) * percent;
        float pyPos = startPosY_ + (posY - startPosY_) * percent;
        float rotation = VectorAngle(new UnityEngine.Vector2(startPosX_, startPosY_), new UnityEngine.Vector2(posX, posY));

        snapshotInfo_.bulletId = bulletId_;
        snapshotInfo_.userId = userId_;
        snapshotInfo_.gunValue = gunValue_;
        // Snapshot coordinates are divided by the design size, so 0 to 1 spans the screen.
        snapshotInfo_.x = pxPos / DesignWidth;
        snapshotInfo_.y = pyPos / DesignHeight;
        snapshotInfo_.rotation = rotation;

        return true;
    }

    private float VectorAngle(UnityEngine.Vector2 from, UnityEngine.Vector2 to)
    {
        // A negative anticlockwise angle is shifted up, e.g. -30 becomes 330.
        float angle = GameObjTool.CalculateAnticlockwiseAngle(from.x, from.y, to.x, to.y);
        if(angle < 0)
        {
            angle += 360;
        }
        return angle;
    }

    private void _fillSnapshotInfo(BulletSnapshotInfo info, FirePathNode node, ulong timestamp)
    {
        info.bulletId = bulletId_;
        info.userId = userId_;
        info.gunValue = gunValue_;
        // Fraction of this segment's duration elapsed; durations are at least 1, so the divisor is
        // never zero. E.g. a segment from 1000 to 1500 at 1250 gives 0.5, the midpoint of its
        // ends.
        float percent = ((float)(timestamp - node.StartTimestamp)) / ((float)(node.EndTimestamp - node.StartTimestamp));
        info.x = (node.StartPosition.x + (node.EndPosition.x - node.StartPosition.x) * percent) / DesignWidth;
        info.y = (node.StartPosition.y + (node.EndPosition.y - node.StartPosition.y) * percent) / DesignHeight;
        info.rotation = node.Angle;
    }

    private FirePathNode _expand()
    {
        FirePathNode newNode = null;
        // The first segment starts at the firing point and time. Each later one starts where and
        // when the previous one ended, heading along its rebound angle.
        if(pathNodeList_.Count == 0)
        {
            newNode = _generateBulletPathNode(startTimestamp_, new UnityEngine.Vector2(startPosX_, startPosY_), startAngle_);
        }
        else
        {
            FirePathNode last = pathNodeList_.Last();
            newNode = _generateBulletPathNode(last.EndTimestamp, last.EndPosition, last.ReboundAngle);
        }
        pathNodeList_.Add(newNode);
        return newNode;
    }

    private FirePathNode _generateBulletPathNode(ulong timestamp, UnityEngine.Vector2 startPos, float angle)
    {
        // Angles run anticlockwise from +x with y up, since 90 heads to DesignHeight. Exact axis
        // angles are handled first, where one tangent below would be infinite. A penetrating
        // bullet runs to a far point instead of the edge.
        angle = GameObjTool.RectifyAngle(angle);
        //越过了垂线的计算
        if(angle == 0)
        {
            return _constructBulletPathNode(timestamp, startPos, angle, new UnityEngine.Vector2(IsPenetrate == true ? 10000 : DesignWidth, startPos.y), 180);
        }
        else if(angle == 90)
        {
            return _constructBulletPathNode(timestamp, startPos, angle, new UnityEngine.Vector2(startPos.x, IsPenetrate == true ? 10000 : DesignHeight), 270);
        }
        else if(angle == 180)
        {
            return _constructBulletPathNode(timestamp, startPos, angle, new UnityEngine.Vector2(IsPenetrate == true ? -10000 : 0, startPos.y), 0);
        }
        else if(angle == 270)
        {
            return _constructBulletPathNode(timestamp, startPos, angle, new UnityEngine.Vector2(startPos.x, IsPenetrate == true ? -100000 : 0), 90);
        }
        // Otherwise there are two candidates, each with its reflected heading: the ray's hit on
        // the top or bottom edge (vertialEnd) and its hit on the right or left edge
        // (horizontalEnd).
        UnityEngine.Vector2 vertialEnd = new UnityEngine.Vector2(0, 0);
        UnityEngine.Vector2 horizontalEnd = new UnityEngine.Vector2(0, 0);
        //鱼离开垂线射点的角度方向
        float verEndReboundAngle = 0;
        //鱼离开水平射点的角度方向
        float horEndReboundAngle = 0;
        // Example: angle 30 from (100, 100) in 1920×1080 gives top-hit x = 100 + 980 × tan 60° ≈
        // 1797.4, which is inside the width. The segment ends at (1797.4, 1080) and rebounds at
        // 330; the side hit, y ≈ 1150.8, lies off screen.
        if(angle < 90)
        {
            //上线
            double tLen = (DesignHeight - startPos.y) * System.Math.Tan(GameObjTool.AngleToRadian(90 - angle));
            vertialEnd.x = startPos.x + (float) tLen;
            vertialEnd.y = DesignHeight;
            // A top or bottom edge mirrors the heading to 360 - angle.
            verEndReboundAngle = 360 - angle;
            //左线
            tLen = (DesignWidth - startPos.x) * System.Math.Tan(GameObjTool.AngleToRadian(angle));
            horizontalEnd.x = DesignWidth;
            horizontalEnd.y = startPos.y + (float) tLen;
            horEndReboundAngle = 180 - angle;
        }
        else if(angle < 180)
        {
            //上线
            double tLen = (DesignHeight - startPos.y) * System.Math.Tan(GameObjTool.AngleToRadian(angle - 90));
            vertialEnd.x = startPos.x - (float) tLen;
            vertialEnd.y = DesignHeight;
            verEndReboundAngle = 360 - angle;
            //右线
            tLen = startPos.x * System.Math.Tan(GameObjTool.AngleToRadian(180 - angle));
            horizontalEnd.x = 0;
            horizontalEnd.y = startPos.y +(float) tLen;
            horEndReboundAngle = 180 - angle; 
        }
        else if(angle < 270)
        {
            //下线
            double tLen = startPos.y * System.Math.Tan(GameObjTool.AngleToRadian(270 - angle));
            vertialEnd.x = startPos.x - (float) tLen;
            vertialEnd.y = 0;
            verEndReboundAngle = 360 - angle;
            //右线
            tLen = startPos.x * System.Math.Tan(GameObjTool.AngleToRadian(angle - 180));
            horizontalEnd.x = 0;
            horizontalEnd.y = startPos.y - (float) tLen;
            // A side edge gives 180 - angle; below the x axis, 540 - angle keeps the result within
            // 0 to 360, e.g. 200 becomes 340.
            horEndReboundAngle = 540 - angle;
        }
        else
        {
            //下线
            double tLen = startPos.y * System.Math.Tan(GameObjTool.AngleToRadian(angle - 270));
            vertialEnd.x = startPos.x + (float) tLen;
            vertialEnd.y = 0;
            verEndReboundAngle = 360 - angle;
            //左线
            tLen = (DesignWidth - startPos.x) * System.Math.Tan(GameObjTool.AngleToRadian(360 - angle));
            horizontalEnd.x = DesignWidth;
            horizontalEnd.y = startPos.y - (float) tLen;
            horEndReboundAngle = 540 - angle;
        }

        // The top or bottom hit is chosen when its x lies in [0, DesignWidth); penetrating bullets
        // invert this choice.
        bool horReach = vertialEnd.x >= 0 && vertialEnd.x < DesignWidth;
        horReach = isPenetrate_ == true ? !horReach : horReach;
        return _constructBulletPathNode(timestamp, startPos, angle, horReach == true ? vertialEnd : horizontalEnd, horReach == true ? verEndReboundAngle : horEndReboundAngle);
    }

    private FirePathNode _constructBulletPathNode(ulong timestamp, UnityEngine.Vector2 startPos, float angle, UnityEngine.Vector2 endPos, float reboundAngle)
    {
        FirePathNode newNode = new FirePathNode();
        newNode.StartTimestamp = timestamp;
        newNode.StartPosition = startPos;
        newNode.EndPosition = endPos;
        newNode.Angle = angle;
        newNode.ReboundAngle = reboundAngle;
        float distance = GameObjTool.CalculateDistance(startPos, endPos);
        // Duration is distance / (1000 × NormalBulletSpeedRate), further divided by
        // PenetrateBulletSpeedRate when penetrating. It is then multiplied by 1000 and floored at
        // 1, e.g. distance 1000 at rate 1 gives 1000.
        double time = distance / (1000 * GameDefine.NormalBulletSpeedRate * (IsPenetrate == true ? GameDefine.PenetrateBulletSpeedRate : 1));
        newNode.EndTimestamp = newNode.StartTimestamp + (ulong)(System.Math.Max(time * 1000, 1));
        return newNode;
    }
    /// <summary>
    /// Design space is the screen size read once at class initialization; every segment and
    /// snapshot coordinate is relative to it.
    /// </summary>
    public static readonly float DesignWidth = UnityEngine.Screen.width;
    public static readonly float DesignHeight = UnityEngine.Screen.height;
}
