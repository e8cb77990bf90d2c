/*
 * Switches the charge-and-fire visuals of an aimed beam and points its rotating part. Child
 * transforms are found by name on first use and cached. Cast shows the arrow, the charge effect
 * and the countdown tips; Fire swaps them for the firing effect. RectifyRotation aims at a screen
 * position or at an explicit angle.
 */
using UnityEngine;
using UnityEngine.UI;

public class LasEffect : MonoBehaviour
{
    private Transform rotateT = null;
    private Transform arrowT = null;
    private Transform effectCast = null;
    private Transform effectFire = null;
    private Transform transTips = null;
    private Text txtTime = null;

    /// <summary>
    /// Each property searches for its child only on first access and then returns the cached
    /// result. ArrowT and TxtTime search under other cached children rather than under the root.
    /// </summary>
    private Transform RotateT
    {
        get
        {
            if (object.ReferenceEquals(this.rotateT, null))
            {
                this.rotateT = GameObjTool.GetTheChildComponent<Transform>(gameObject, "rotate");
            }

            return this.rotateT;
        }
    }

    private Transform ArrowT
    {
        get
        {
            if (object.ReferenceEquals(this.arrowT, null))
            {
                this.arrowT = GameObjTool.GetTheChildComponent<Transform>(RotateT.gameObject, "Img");
            }

            return this.arrowT;
        }
    }

    private Transform EffectCast
    {
        get
        {
            if (object.ReferenceEquals(this.effectCast, null))
            {
                this.effectCast = GameObjTool.GetTheChildComponent<Transform>(gameObject, "Eff_nengliangpao_xuli");
            }

            return this.effectCast;
        }
    }

    private Transform EffectFire
    {
        get
        {
            if (object.ReferenceEquals(this.effectFire, null))
            {
                this.effectFire = GameObjTool.GetTheChildComponent<Transform>(gameObject, "Eff_nengliangpao_jiguang");
            }

            return this.effectFire;
        }
    }

    private Transform TransTips
    {
        get
        {
            if (object.ReferenceEquals(this.transTips, null))
            {
                this.transTips = GameObjTool.GetTheChildComponent<Transform>(gameObject, "tips");
            }

            return this.transTips;
        }
    }

    private Text TxtTime
    {
        get
        {
            if (object.ReferenceEquals(this.txtTime, null))
            {
                this.txtTime = GameObjTool.GetTheChildComponent<Text>(TransTips.gameObject, "timeCount");
            }

            return this.txtTime;
        }
    }

    //蓄力阶段
    public void Cast()
    {
        ArrowT.gameObject.SetActive(true);
        EffectCast.gameObject.SetActive(true);
        EffectFire.gameObject.SetActive(false);
        //重置下方向
        RotateT.transform.rotation = Quaternion.Euler(0, 0, 0);
        TransTips.gameObject.SetActive(true);
    }

    //发射阶段
    public void Fire()
    {
        TransTips.gameObject.SetActive(false);
        ArrowT.gameObject.SetActive(false);
        EffectCast.gameObject.SetActive(false);
        EffectFire.gameObject.SetActive(true);
    }

    public void SetTime(int secs)
    {
        // Writes secs into the formatted hint shown in the tips panel.
        TxtTime.text = string.Format("({0}秒后将自动发射)", secs);
    }

    public void RectifyRotation(Vector3 pos)
    {
        // The clamped aim angle of 0 to 180 is shifted by -90: aiming along screen +x (0) gives a
        // z rotation of -90, and straight up (90) gives 0.
        float angle = calculateAngleDirection(pos);
        RotateT.transform.rotation = Quaternion.Euler(0, 0, angle - 90);
    }

    /// <summary>
    /// Sets the local z angle directly, with none of the clamping or offset of the Vector3
    /// overload.
    /// </summary>
    public void RectifyRotation(float angle)
    {
        RotateT.transform.localEulerAngles = new Vector3(0, 0, angle);
    }

    private float calculateAngleDirection(Vector3 targetPos)
    {
        Camera mainCamera = SingleLeon<GameMainController>.Instance.MainCamera;
        // Only targetPos.x and y are used, as a screen position, so this object's world position
        // is converted to screen space first.
        Vector3 start = mainCamera.WorldToScreenPoint(transform.position);

        float angle = GameObjTool.CalculateAnticlockwiseAngle(start.x, start.y, targetPos.x, targetPos.y);

        // A negative angle ends up 180 higher, so it points the opposite way into the upper half.
        // Example: -30 becomes 150. The clamp below then keeps the result in 0 to 180.
        if (angle < 0)
        {
            angle += 360;
            angle = angle - 180;
        }

        if (angle > 180)
        {
            angle = 180;
        }
        else if (angle < 0)
        {
            angle = 0;
        }

        return angle;
    }
}
