/*
 * Pooled effect that shows text and an optional item icon, scales in, and after ShowTime returns
 * itself to ObjSpawnManager.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 爆奖 / 得道具的大特效：显示文字（和道具图标），弹出，停一会儿后收回
public class BoomEffect : MonoBehaviour
{
    const float ShowTime = 2f;

    public void Play(string text, TItemConfig item = null)
    {
        Text txt = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtNum");
        if (txt != null)
        {
            txt.text = text;
        }
        Image icon = item == null ? null : GameObjTool.GetTheChildComponent<Image>(gameObject, "imgIcon");
        if (icon != null)
        {
            icon.sprite = TGameItemHelper.GetItemSprite(item.Id, item.SubId, item.Icon);
        }
        // Killing earlier tweens and the pending hide coroutine lets a replay restart cleanly, so
        // the 2-second timer counts from the latest Play.
        transform.DOKill();
        transform.localScale = Vector3.zero;
        transform.DOScale(1f, 0.3f).SetEase(Ease.OutBack);
        StopAllCoroutines();
        StartCoroutine(hide());
    }

    IEnumerator hide()
    {
        yield return new WaitForSeconds(ShowTime);
        SingleLeon<ObjSpawnManager>.Instance.Unspawn(gameObject);
    }
}
