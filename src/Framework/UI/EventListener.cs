/*
 * Unity's EventSystem delivers pointer clicks and exits here, and each goes to at most one handler
 * per TouchTypeController value, along with the arguments stored for that handler. Clicks can be
 * throttled for one object or for every listener at once through lock windows. These windows are
 * measured in unscaled time, so pausing through Time.timeScale does not stretch them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

// 触摸回调：listener 为被点的对象，eventData 为指针事件，args 为登记时给的参数
public delegate void OnTouchEventHandle(GameObject listener, object eventData, object[] args);

public delegate void MethodAction();

// 挂在对象上接收指针事件，按事件类型调用登记的回调
// 选项（GameObjTool.CreateHashtable）：
//   LockSelfClick — 点击后这个对象在一段时间内不再响应点击（值为秒数，非数字时用 DefaultLockTime）
//   LockAllClick  — 点击后所有 EventListener 在一段时间内不响应点击（值为秒数）
public class EventListener : MonoBehaviour, IPointerClickHandler, IPointerExitHandler
{
    private const float DefaultLockTime = 1f;

    private class Entry
    {
        public OnTouchEventHandle Handle;
        public Hashtable Options;
        public object[] Args;
    }

    /// <summary>
    /// SetEventHandle overwrites by type, so registering OnClick twice keeps only the last handler.
    /// </summary>
    private readonly Dictionary<TouchTypeController, Entry> entries = new Dictionary<TouchTypeController, Entry>();
    private float selfLockFrom;
    private float selfLockUntil;
    /// <summary>
    /// Static, so these windows and the last click time are shared by every EventListener instance.
    /// </summary>
    private static float allLockFrom;
    private static float allLockUntil;
    private static float lastClickTime;

    public static EventListener Get(GameObject go)
    {
        return go.GetOrAddComponent<EventListener>();
    }

    public static EventListener Get(Component component)
    {
        return Get(component.gameObject);
    }

    // handle 为 null 时取消这个类型的回调
    public void SetEventHandle(TouchTypeController type, OnTouchEventHandle handle, Hashtable options = null, params object[] args)
    {
        if (handle == null)
        {
            entries.Remove(type);
            return;
        }
        // A null args array becomes empty, so handlers always receive a non-null array.
        entries[type] = new Entry { Handle = handle, Options = options, Args = args ?? new object[0] };
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Entry entry;
        if (!entries.TryGetValue(TouchTypeController.OnClick, out entry))
        {
            return;
        }
        float now = Time.unscaledTime;
        if (now < lastClickTime)
        {
            allLockUntil = 0f;    // 时钟回退（引擎重置）：之前的全局锁作废
        }
        lastClickTime = now;
        // The clock rule covers self locks too: with selfLockFrom 100 and selfLockUntil 101, a
        // click at time 5 passes because from <= now fails.
        if (locked(now, selfLockFrom, selfLockUntil) || locked(now, allLockFrom, allLockUntil))
        {
            return;
        }
        // Locks start at the accepted click's time, so a LockSelfClick of "0.5" at time 10 ignores
        // this object's clicks until 10.5; blocked clicks return earlier and never extend a lock.
        if (entry.Options != null)
        {
            if (entry.Options.ContainsKey(EnumHashtableParamsType.LockSelfClick))
            {
                selfLockFrom = now;
                selfLockUntil = now + lockTime(entry.Options[EnumHashtableParamsType.LockSelfClick]);
            }
            if (entry.Options.ContainsKey(EnumHashtableParamsType.LockAllClick))
            {
                allLockFrom = now;
                allLockUntil = now + lockTime(entry.Options[EnumHashtableParamsType.LockAllClick]);
            }
        }
        entry.Handle(gameObject, eventData, entry.Args);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Entry entry;
        if (entries.TryGetValue(TouchTypeController.OnExit, out entry))
        {
            // Exit events skip every lock check.
            entry.Handle(gameObject, eventData, entry.Args);
        }
    }

    // 时钟回退（引擎重置）时锁作废
    private static bool locked(float now, float from, float until)
    {
        return from <= now && now < until;
    }

    private static float lockTime(object value)
    {
        float seconds;
        // Numbers are converted directly, and anything else is parsed as an invariant-culture
        // string; null or unparsable values give 0. Any result of 0 or below falls back to
        // DefaultLockTime, so 0, -3 and "abc" all lock for 1 second.
        if (value is float || value is double || value is int)
        {
            seconds = System.Convert.ToSingle(value);
        }
        else if (!float.TryParse(value as string, System.Globalization.NumberStyles.Float,
            System.Globalization.CultureInfo.InvariantCulture, out seconds))
        {
            seconds = 0f;
        }
        return seconds > 0f ? seconds : DefaultLockTime;
    }
}
