/*
 * Wheel result effect. SetParameters shows the multiplier and builds one sequence: spin the wheel,
 * reveal the gold won, wait a second, call onFinish, then destroy the object. Subclasses change
 * only the spin duration.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 自己的转盘：显示倍数，转几圈停在服务器给的角度，亮出赢的金币，然后回调并销毁
public class Lotteryrodetable : MonoBehaviour
{
    protected virtual float SpinTime
    {
        get
        {
            return 3f;
        }
    }

    public void SetParameters(int configId, int multiple, int degree, long deltaCurrency, Action onFinish, RoomPlayer player)
    {
        setText("txtMultiple", "x" + multiple);
        setText("txtGold", string.Empty);
        Sequence seq = DOTween.Sequence().SetTarget(transform);
        Transform wheel = GameObjTool.FindTheChild(gameObject, "wheel");
        if (wheel != null)
        {
            // 顺时针转 5 圈再转 degree 度，让该角度的格子停在指针下
            wheel.localEulerAngles = Vector3.zero;
            // Resetting to zero first makes degree absolute: a degree of 30 targets -1830 degrees,
            // and FastBeyond360 makes the tween travel the full turns instead of the shortest
            // path.
            seq.Append(wheel.DOLocalRotate(new Vector3(0, 0, -(360 * 5 + degree)), SpinTime, RotateMode.FastBeyond360).SetEase(Ease.OutQuad));
        }
        seq.AppendCallback(() => setText("txtGold", deltaCurrency.ToString()));
        seq.AppendInterval(1f);
        seq.OnComplete(() =>
        {
            if (onFinish != null)
            {
                onFinish();
            }
            Destroy(gameObject);
        });
    }

    void setText(string name, string text)
    {
        Text txt = GameObjTool.GetTheChildComponent<Text>(gameObject, name);
        if (txt != null)
        {
            txt.text = text;
        }
    }
}
