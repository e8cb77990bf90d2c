/*
 * Pooled drop effect: it fills the icon from the item's config row and the count text, then runs
 * one tween sequence that ends in Unspawn.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 掉落的道具：显示图标和数目，弹一下，飞到座位后收回
public class DropObjItem : MonoBehaviour
{
    public void Play(Vector3 target, ItemInfo item)
    {
        TItemConfig row = TGameItemHelper.GetRow(item.ItemID, item.ItemSubID);
        Image icon = GameObjTool.GetTheChildComponent<Image>(gameObject, "imgIcon");
        if (row != null && icon != null)
        {
            icon.sprite = TGameItemHelper.GetItemSprite(row.Id, row.SubId, row.Icon);
        }
        Text count = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtNum");
        if (count != null)
        {
            count.text = "x" + item.ItemCount;
        }
        transform.DOKill();
        transform.localScale = Vector3.one;
        // Targeting the transform lets the DOKill above cancel a previous sequence. Timing: the
        // item rises 80 local units in 0.3 s, holds for 0.5 s and flies to the world target in 0.6
        // s, so it is released after 1.4 s.
        Sequence seq = DOTween.Sequence().SetTarget(transform);
        seq.Append(transform.DOLocalMoveY(transform.localPosition.y + 80, 0.3f).SetEase(Ease.OutQuad));
        seq.AppendInterval(0.5f);
        seq.Append(transform.DOMove(target, 0.6f).SetEase(Ease.InQuad));
        seq.OnComplete(() => SingleLeon<ObjSpawnManager>.Instance.Unspawn(gameObject));
    }
}
