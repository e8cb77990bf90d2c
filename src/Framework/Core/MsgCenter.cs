/*
 * A string-keyed publish/subscribe hub. Listeners register an Action<Msg> per id. SendMsg wraps
 * sender, content and extra args in a Msg and calls each listener for that id in registration
 * order, logging and swallowing exceptions so one failing handler does not stop the rest. Msg's
 * indexer lets handlers read named values from dictionaries passed as args or as the content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 一条消息：发送者、内容，以及按键取值的参数字典（msg["Player"]）
public class Msg
{
    public object Sender { get; private set; }
    public object Content { get; private set; }
    private readonly object[] args;

    public Msg(object sender, object content, object[] args)
    {
        Sender = sender;
        Content = content;
        // Null args becomes an empty array, so the indexer can always loop.
        this.args = args ?? new object[0];
    }

    // 在参数里的字典（Dictionary<string, object> 或 Hashtable）中找键；找不到返回 null
    public object this[string key]
    {
        get
        {
            // Args are searched in order and before Content, so the first dictionary holding the
            // key wins. Non-dictionary args are skipped.
            foreach (object arg in args)
            {
                IDictionary dict = arg as IDictionary;
                if (dict != null && dict.Contains(key))
                {
                    return dict[key];
                }
            }
            IDictionary content = Content as IDictionary;
            if (content != null && content.Contains(key))
            {
                return content[key];
            }
            return null;
        }
    }
}

// 事件中心：按消息 id 登记监听，发送时交给该 id 的每个监听者
public class MsgCenter
{
    public static MsgCenter Instance
    {
        get { return SingInstance<MsgCenter>.Instance; }
    }

    private readonly Dictionary<string, List<Action<Msg>>> listeners = new Dictionary<string, List<Action<Msg>>>();

    public void AddListener(string id, Action<Msg> handler)
    {
        if (string.IsNullOrEmpty(id) || handler == null)
        {
            return;
        }
        List<Action<Msg>> list;
        if (!listeners.TryGetValue(id, out list))
        {
            list = new List<Action<Msg>>();
            listeners[id] = list;
        }
        // Registering the same delegate twice for one id is ignored, so it is called once per
        // send.
        if (!list.Contains(handler))
        {
            list.Add(handler);
        }
    }

    public void RemoveListener(string id, Action<Msg> handler)
    {
        List<Action<Msg>> list;
        if (id != null && listeners.TryGetValue(id, out list))
        {
            list.Remove(handler);
            // Empty lists are dropped, so SendMsg returns early for ids with no listeners.
            if (list.Count == 0)
            {
                listeners.Remove(id);
            }
        }
    }

    // SendMsg(id) / (id, sender) / (id, sender, content) / (id, sender, content, 字典或 object[]{字典})
    public void SendMsg(string id, object sender = null, object content = null, params object[] args)
    {
        List<Action<Msg>> list;
        if (id == null || !listeners.TryGetValue(id, out list))
        {
            return;
        }
        // Handlers added during this dispatch are not in the snapshot taken below and first hear
        // the next send.
        Msg msg = new Msg(sender, content, args);
        // 遍历副本：监听者在分发中移除自己（或别人）也安全，已移除的不再收到
        foreach (Action<Msg> handler in list.ToArray())
        {
            if (!list.Contains(handler))
            {
                continue;
            }
            try
            {
                handler(msg);
            }
            catch (Exception e)
            {
                Debug.LogError(string.Format("MsgCenter {0}: {1}", id, e));
            }
        }
    }
}
