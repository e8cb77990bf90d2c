/*
 * Stores one data item and then calls OnRenderer, so subclasses read Data inside that override.
 */
using UnityEngine;

// 列表项基类：ScoreList 给它一条数据后调用 OnRenderer 刷新显示
public class ScoreItem : MonoBehaviour
{
    public object Data { get; private set; }

    internal void SetData(object data)
    {
        Data = data;
        OnRenderer();
    }

    protected virtual void OnRenderer()
    {
    }
}
