/*
 * Shows a temporary tip that lists items. SetItemView fills a reusable pool of InfoDataItem
 * children under the "layout" child. A coroutine then resizes the "bg" child to fit them and hides
 * the whole tip after a delay. The pool only grows: entries left over from an earlier, longer list
 * are deactivated, not destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ITipItem : MonoBehaviour
{
    RectTransform rectBg;
    RectTransform RectBg
    {
        get
        {
            if (null == rectBg)
            {
                rectBg = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "bg");
            }
            return rectBg;
        }
    }

    RectTransform rectArrow;
    RectTransform RectArrow
    {
        get
        {
            if (null == rectArrow)
            {
                rectArrow = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "arrow");
            }
            return rectArrow;
        }
    }

    RectTransform rectLayout;
    RectTransform RectLayout
    {
        get
        {
            if (null == rectLayout)
            {
                rectLayout = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "layout");
            }
            return rectLayout;
        }
    }

    /// <summary>
    /// Pool of item views, created on the first SetItemView; view i shows itemList[i].
    /// </summary>
    List<InfoDataItem> InfoDataItemList;

    GameObject prefab;

    float autoHide;

    Coroutine adjustRoutine;
    void Awake()
    {
        prefab = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/Goodsitem");
    }
    public void SetItemView(List<ItemInfo> itemList, int direction = 1, float autoHide = 1.0f)
    {
        // Stopping the previous run keeps an older hide timer from closing the tip early when the
        // tip is shown again before that timer ends.
        if (null != adjustRoutine)
        {
            StopCoroutine(adjustRoutine);
        }
        this.autoHide = autoHide;

        if (null == InfoDataItemList)
        {
            InfoDataItemList = new List<InfoDataItem>();
        }
        for (int i = 0; i < itemList.Count; i++)
        {
            if (InfoDataItemList.Count <= i)
            {
                var prefabClone = GameObject.Instantiate<GameObject>(prefab);
                // With worldPositionStays false, the clone keeps its prefab-local layout values
                // under the layout parent.
                prefabClone.transform.SetParent(RectLayout, false);
                var infoItem = prefabClone.GetOrAddComponent<InfoDataItem>();
                infoItem.SetItemView(itemList[i], true);
                InfoDataItemList.Add(infoItem);
            }
            else
            {
                var infoItem = InfoDataItemList[i];
                infoItem.SetItemView(itemList[i], true);
            }
        }
        // For example, with 5 pooled views and 3 items, views 3 and 4 are hidden. Reused views 0–2
        // are re-shown by InfoDataItem itself when their item count is positive.
        if (InfoDataItemList.Count > itemList.Count)
        {
            for (int i = itemList.Count; i < InfoDataItemList.Count; i++)
            {
                InfoDataItemList[i].gameObject.SetActive(false);
            }
        }

        gameObject.SetActive(true);

        adjustRoutine = StartCoroutine(adjustBgSize());
    }
    IEnumerator adjustBgSize()
    {
        // Waiting one frame lets the layout rebuild for the new children before its size is read.
        yield return null;
        Vector2 layoutSize = RectLayout.rect.size * RectLayout.localScale;
        // Pads the background by 40 and 35 around the scaled layout size, so a 200×100 layout at
        // scale 1 gives a 240×135 background.
        RectBg.sizeDelta = new Vector2(layoutSize.x + 40, layoutSize.y + 35);
        yield return new WaitForSeconds(autoHide);
        gameObject.SetActive(false);
    }
}
