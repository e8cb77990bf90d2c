/*
 * One cell of the hammer-change list. SetItemView stores the hammer id, the lock flag and the
 * callback, fills in the name, icon and lock image, and hooks the cell's click. onItemClick reads
 * the stored fields when the click happens, so calling SetItemView again changes what the next
 * click reports.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// 换锤界面的一格：锤子图标、名字、未拥有时的锁；点击回调 [锤子 id, 1 未拥有 / 0 已拥有]
public class ChangeHammerCtrl : MonoBehaviour
{
    private int gunId;
    private bool isLock;
    private Action<int[]> onClick;

    public void SetItemView(int gunId, Action<int[]> onClick, bool isLock)
    {
        this.gunId = gunId;
        this.onClick = onClick;
        this.isLock = isLock;
        TGopherGunConfig config;
        // If the config has no entry for this id, the name text keeps whatever it showed before.
        if (TGopherGunHelper.DataMap.TryGetValue(gunId, out config))
        {
            GameObjTool.GetTheChildComponent<Text>(gameObject, "txtName").text = config.Name;
        }
        // The prefab path is built from the id, e.g. 7 gives "Hammer/ham7". If nothing loads, the
        // icon keeps its previous sprite.
        GameObject icon = SingInstance<ResourceManager>.Instance.LoadPrefab("Hammer/ham" + gunId);
        if (icon != null)
        {
            GameObjTool.GetTheChildComponent<Image>(gameObject, "imgIcon").sprite = icon.GetComponentInChildren<Image>().sprite;
        }
        GameObjTool.FindTheChild(gameObject, "imgLock").gameObject.SetActive(isLock);
        EventListener.Get(gameObject).SetEventHandle(TouchTypeController.OnClick, onItemClick);
    }

    void onItemClick(GameObject listener, object eventData, object[] args)
    {
        if (onClick != null)
        {
            onClick(new int[] { gunId, isLock ? 1 : 0 });
        }
    }
}
