/*
 * Holds data for two popups. SetItemData stores the items and a close callback, then opens
 * GetGoodsUI, which takes copies through GetShowItemList and calls SetPlayerCoin on close. System
 * notices go into a queue; only the head is on screen, and each OnCloseSystemNotice drops it and
 * shows the next.
 */
using System;
using System.Collections.Generic;

// 通用数据：获得物品弹窗(GetGoodsUI)要显示的物品，系统广播(NoticeCallUI)的队列
[Modules]
public class NormalModule : BaseMsgModule
{
    private readonly List<ItemInfo> showItems = new List<ItemInfo>();
    private readonly Queue<string> systemNotices = new Queue<string>();
    private Action onGoodsClosed;

    public NormalModule()
    {
        AutoRegister = true;
    }

    // 弹出获得物品界面；界面关闭后调用 onClosed
    public void SetItemData(ItemInfo[] items, Action onClosed)
    {
        // Clearing first means a new popup replaces the old items instead of merging with them. A
        // null array makes AddRange throw.
        showItems.Clear();
        showItems.AddRange(items);
        onGoodsClosed = onClosed;
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GetGoodsUI);
    }

    public List<ItemInfo> GetShowItemList()
    {
        // Returns a copy, so the caller cannot change the stored list.
        return new List<ItemInfo>(showItems);
    }

    // 获得物品界面关闭：刷新金币钻石显示，再调用回调
    public void SetPlayerCoin()
    {
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        if (player != null)
        {
            player.SetCurrency(player.Currency);
            player.SetDiamond(player.Diamond);
        }
        // The callback is cleared before it runs, so it fires once. If it calls SetItemData again,
        // the new callback survives.
        Action action = onGoodsClosed;
        onGoodsClosed = null;
        if (action != null)
        {
            action();
        }
    }

    // 系统广播：排队，依次显示
    public void AddSystemNotice(string content)
    {
        systemNotices.Enqueue(content);
        // A count of 1 means the queue was empty and nothing is shown yet. Otherwise the notice
        // waits its turn, so three quick adds open the panel once.
        if (systemNotices.Count == 1)
        {
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.NoticeCallUI, content);
        }
    }

    // 一条广播显示完：显示下一条
    public void OnCloseSystemNotice()
    {
        // This guard makes an extra close on an empty queue do nothing.
        if (systemNotices.Count > 0)
        {
            systemNotices.Dequeue();
        }
        if (systemNotices.Count > 0)
        {
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.NoticeCallUI, systemNotices.Peek());
        }
    }
}
