/*
 * Drives one reward box's look from a numeric state. setItemView stores the index, state and
 * callback, shows or hides the closed button, open image and effect children, and starts or stops
 * a looping pulse on the box's own transform. A click on the closed button reports the index back
 * through the stored callback, but only while the state is 0. The three children are found by name
 * on first access and then cached.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ShakeNumberBoxItem : MonoBehaviour
{
    Button btnBoxClose;
    Button BtnBoxClose
    {
        get
        {
            // object.ReferenceEquals skips Unity's overloaded null check, so a cached component
            // that was later destroyed is not looked up again.
            if (object.ReferenceEquals(btnBoxClose, null))
            {
                btnBoxClose = GameObjTool.GetTheChildComponent<Button>(gameObject, "Box");
            }
            return btnBoxClose;
        }
    }

    Transform transBoxOpen;
    Transform TransBoxOpen
    {
        get
        {
            if (object.ReferenceEquals(transBoxOpen, null))
            {
                transBoxOpen = GameObjTool.GetTheChildComponent<Transform>(gameObject, "BoxOpen");
            }
            return transBoxOpen;
        }
    }

    Transform transEffect;
    Transform TransEffect
    {
        get
        {
            if (object.ReferenceEquals(transEffect, null))
            {
                transEffect = GameObjTool.GetTheChildComponent<Transform>(gameObject, "Effect");
            }
            return transEffect;
        }
    }

    private void Start()
    {
        // The handler is registered in Start. A click before setItemView runs sees mState 0 and a
        // null callback, and the null-conditional invoke keeps that from throwing.
        EventListener.Get(BtnBoxClose).SetEventHandle(TouchTypeController.OnClick, onBtnClick);
    }

    /// <summary>
    /// 宝箱显示
    /// </summary>
    /// <param name="index"></param>
    /// <param name="boxState">宝箱状态 0可领取，1已领取，2不可领取</param>
    int mIndex;
    int mState;
    System.Action<int> callback;
    public void setItemView(int index, int boxState, System.Action<int> onClick)
    {
        this.mIndex = index;
        this.mState = boxState;
        this.callback = onClick;
        switch (this.mState)
        {
            case 0:
                BtnBoxClose.gameObject.SetActive(true);
                TransBoxOpen.gameObject.SetActive(false);
                TransEffect.gameObject.SetActive(true);
                // Scales to 1.2 over half a second and back; -1 with Yoyo repeats this forever.
                transform.DOScale(Vector3.one * 1.2f, 0.5f)
                    .SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo);
                break;
            case 1:
                // Only this state kills tweens on the transform and restores scale 1.
                if (DOTween.IsTweening(transform))
                {
                    transform.DOKill();
                    transform.localScale = Vector3.one;
                }
                BtnBoxClose.gameObject.SetActive(false);
                TransBoxOpen.gameObject.SetActive(true);
                TransEffect.gameObject.SetActive(false);
                break;
            case 2:
                BtnBoxClose.gameObject.SetActive(true);
                TransBoxOpen.gameObject.SetActive(false);
                TransEffect.gameObject.SetActive(false);
                break;
            default:
                break;
        }
    }

    void onBtnClick(GameObject listener, object eventData, params object[] args)
    {
        // Claimed (1), locked (2) and unknown states ignore clicks.
        if (mState != 0)
        {
            return;
        }
        callback?.Invoke(mIndex);
    }
}
