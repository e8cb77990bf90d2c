/*
 * Holds only a public reference to the ScrollRect that owns this entry.
 */
using UnityEngine;
using UnityEngine.UI;

// 滚动列表里的一项：记住所在的 ScrollRect，列表项上的拖动交给它滚动
public class ItemView : MonoBehaviour
{
    public ScrollRect scrollRect;
}
