/*
 * Builds list entries by copying a template child, reusing earlier copies and hiding those beyond
 * the data count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 列表：每条数据一个列表项，由挂在它下面的列表项模板(第一个子对象)复制而来
public class ScoreList : MonoBehaviour
{
    private GameObject template;
    private readonly List<ScoreItem> cells = new List<ScoreItem>();

    // cellTemplate 为空时取第一个子对象；模板上要挂着列表项组件（调用者都传 null，cellType 不用）
    public void InitList(GameObject cellTemplate = null, Type cellType = null)
    {
        if (template == null)
        {
            // Runs once: later calls keep the first template, and the template is hidden so it
            // never shows as an entry.
            template = cellTemplate != null ? cellTemplate : transform.GetChild(0).gameObject;
            template.SetActive(false);
        }
    }

    // 按数据建出(或复用)列表项，多余的隐藏
    public void SetDataProvider(IList data)
    {
        InitList();
        for (int i = 0; i < data.Count; i++)
        {
            if (i >= cells.Count)
            {
                cells.Add(Instantiate(template, transform, false).GetComponent<ScoreItem>());
            }
            // Copies of the inactive template start inactive, so each one is activated here.
            cells[i].gameObject.SetActive(true);
            cells[i].SetData(data[i]);
        }
        // Cells are never destroyed: with 5 cells and 3 items, cells 3 and 4 are hidden and kept
        // for later.
        for (int i = data.Count; i < cells.Count; i++)
        {
            cells[i].gameObject.SetActive(false);
        }
    }

    // 一项的高度(模板的高度)
    public float GetBlockSizeY()
    {
        InitList();
        return ((RectTransform)template.transform).sizeDelta.y;
    }
}
