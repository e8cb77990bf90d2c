/*
 * Pooled floating text: it sets the first child Text, even if that child is inactive. It then pops
 * from zero to the given scale in 0.2 s, rises 60 local units over 0.8 s, and unspawns.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 飘字：显示得到的数目，弹出、上飘，然后收回
public class TextGoldEffect : MonoBehaviour
{
    public void Play(float scale, string text)
    {
        GetComponentInChildren<Text>(true).text = text;
        transform.DOKill();
        transform.localScale = Vector3.zero;
        Sequence seq = DOTween.Sequence().SetTarget(transform);
        seq.Append(transform.DOScale(scale, 0.2f).SetEase(Ease.OutBack));
        seq.Append(transform.DOLocalMoveY(transform.localPosition.y + 60, 0.8f));
        seq.OnComplete(() => SingleLeon<ObjSpawnManager>.Instance.Unspawn(gameObject));
    }
}
