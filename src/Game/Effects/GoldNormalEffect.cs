/*
 * Pooled coin effect: one tween sequence holds, flies to a world position, then releases the
 * object and calls back.
 */
using System;
using DG.Tweening;
using UnityEngine;

// 金币（或奖券）：原地停一下，飞到座位，收回后回调
public class GoldNormalEffect : MonoBehaviour
{
    const float StayTime = 0.3f;
    const float FlyTime = 0.6f;

    // target 座位的世界坐标；delay 飞之前多等的秒数；isTicket 奖券飞的时候不缩小
    public void SetCoin(Vector3 target, float delay, Action onComplete, bool isTicket)
    {
        transform.DOKill();
        transform.localScale = Vector3.one;
        Sequence seq = DOTween.Sequence().SetTarget(transform);
        // With a delay of 0.2 the coin waits 0.5 s, then flies for 0.6 s; unless it is a ticket,
        // it shrinks to 0.6 scale during the flight.
        seq.AppendInterval(StayTime + delay);
        seq.Append(transform.DOMove(target, FlyTime).SetEase(Ease.InBack));
        if (!isTicket)
        {
            seq.Join(transform.DOScale(0.6f, FlyTime));
        }
        seq.OnComplete(() =>
        {
            SingleLeon<ObjSpawnManager>.Instance.Unspawn(gameObject);
            if (onComplete != null)
            {
                onComplete();
            }
        });
    }
}
