/*
 * Static helpers for Unity objects, number and text formatting, a reversible XOR string cipher,
 * and angle math. FindTheChild walks the hierarchy and backs the two child-component helpers,
 * which log a warning on a miss. The cipher pair shares one keystream routine, so encoding and
 * decoding stay inverse for the same key. Several helpers return null, zero or an empty string on
 * null input rather than throwing.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;

// 常用的 GameObject / 数学 / 字符串工具
public static class GameObjTool
{
    // 按名字在子孙里找（深度优先）；名字带 "/" 时按路径从各层找
    public static Transform FindTheChild(GameObject root, string name)
    {
        // A null root or an empty name returns null without searching.
        if (root == null || string.IsNullOrEmpty(name))
        {
            return null;
        }
        return findIn(root.transform, name);
    }

    private static Transform findIn(Transform parent, string name)
    {
        // Transform.Find checks direct children and also accepts a slash path relative to parent,
        // so a path is tried from every level of the descent.
        Transform found = parent.Find(name);
        if (found != null)
        {
            return found;
        }
        // Each level checks its direct children first, then searches child i's whole subtree
        // before child i+1. With duplicate names, a match deep under child 0 beats a shallower one
        // under child 1.
        for (int i = 0; i < parent.childCount; i++)
        {
            found = findIn(parent.GetChild(i), name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static T GetTheChildComponent<T>(GameObject root, string name) where T : Component
    {
        Transform child = findOrWarn(root, name);
        // Only the found child's own components are checked, not its descendants.
        return child != null ? child.GetComponent<T>() : null;
    }

    public static T AddTheChildComponent<T>(GameObject root, string name) where T : Component
    {
        Transform child = findOrWarn(root, name);
        return child != null ? child.gameObject.GetOrAddComponent<T>() : null;
    }

    // 找不到时记警告
    private static Transform findOrWarn(GameObject root, string name)
    {
        Transform child = FindTheChild(root, name);
        if (child == null)
        {
            // root may be null here because FindTheChild accepts it, hence the guarded name.
            Debug.LogWarning(string.Format("{0}: no child {1}", root == null ? "null" : root.name, name));
        }
        return child;
    }

    public static void ClearChildren(Transform parent)
    {
        if (parent == null)
        {
            return;
        }
        // Children are removed from the end and detached first. Destroy only takes effect at the
        // end of the frame, so without SetParent(null) childCount would still count them right
        // after this call.
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            GameObject child = parent.GetChild(i).gameObject;
            child.transform.SetParent(null);
            UnityEngine.Object.Destroy(child);
        }
    }

    // 键值成对：CreateHashtable(EnumHashtableParamsType.LockSelfClick, string.Empty)
    public static Hashtable CreateHashtable(params object[] keyValues)
    {
        Hashtable table = new Hashtable();
        if (keyValues == null)
        {
            return table;
        }
        // Items are read two at a time as key and value. An odd trailing key has no value and is
        // dropped, and a repeated key keeps its last value.
        for (int i = 0; i + 1 < keyValues.Length; i += 2)
        {
            table[keyValues[i]] = keyValues[i + 1];
        }
        return table;
    }

    // 万、亿为单位，digits 为小数位数（去掉末尾的 0）
    public static string NumberFormat(long number, int digits = 2)
    {
        long abs = Math.Abs(number);
        // digits 2 gives the format "0.##", which shows up to two decimals and hides trailing
        // zeros. A digits of 0 or less gives whole numbers.
        string format = digits > 0 ? "0." + new string('#', digits) : "0";
        if (abs >= 100000000L)
        {
            // Truncates instead of rounding. For 123456789 with digits 2: 1.23456789 × 100 =
            // 123.456789, floored to 123, divided by 100 gives "1.23亿". Floor moves negatives away
            // from zero, so -15001 gives "-1.51万".
            return (Math.Floor(number / 1e8 * Math.Pow(10, digits)) / Math.Pow(10, digits)).ToString(format) + "亿";
        }
        if (abs >= 10000L)
        {
            // For 15000: 1.5 × 100 = 150, floored, divided by 100 is 1.5, printed "1.5万".
            return (Math.Floor(number / 1e4 * Math.Pow(10, digits)) / Math.Pow(10, digits)).ToString(format) + "万";
        }
        // Below 10000 in magnitude, the plain integer is returned and digits is ignored.
        return number.ToString();
    }

    // 长度：汉字等非 ASCII 字符算 2
    public static int GetStringlength(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return 0;
        }
        int length = 0;
        foreach (char c in text)
        {
            // This counts UTF-16 chars, so a character stored as a surrogate pair counts 4.
            length += c > 127 ? 2 : 1;
        }
        return length;
    }

    // 可逆加密：每个字符与由 key 推出的字节流异或，结果为十六进制串；CA3Decode 还原
    public static string CA3Encode(string text, int key)
    {
        // Null text is treated as empty and encodes to an empty string.
        byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
        xorWithKey(data, key);
        StringBuilder sb = new StringBuilder(data.Length * 2);
        foreach (byte b in data)
        {
            // Each byte becomes two lowercase hex digits, so the output is twice the UTF-8 byte
            // count.
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }

    public static string CA3Decode(string hex, int key)
    {
        if (string.IsNullOrEmpty(hex))
        {
            return string.Empty;
        }
        // An odd-length input loses its last hex digit. A non-hex pair makes Convert.ToByte throw.
        byte[] data = new byte[hex.Length / 2];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
        }
        // XOR is its own inverse, so applying the same keystream again restores the original UTF-8
        // bytes.
        xorWithKey(data, key);
        return Encoding.UTF8.GetString(data);
    }

    private static void xorWithKey(byte[] data, int key)
    {
        // The key is reinterpreted as unsigned, so negative keys work too. The state restarts on
        // each call, so every string is masked from the start of the key's stream.
        uint state = (uint)key;
        for (int i = 0; i < data.Length; i++)
        {
            // 线性同余生成的字节流，同一个 key 总是同一串
            state = state * 1103515245u + 12345u;
            // In the default unchecked context the uint arithmetic wraps modulo 2^32. Each byte
            // takes the low 8 bits of state >> 16.
            data[i] ^= (byte)(state >> 16);
        }
    }

    public static double AngleToRadian(float angle)
    {
        return angle * Math.PI / 180.0;
    }

    // 从 (x1, y1) 指向 (x2, y2) 的角度，x 轴正向为 0，逆时针为正，范围 (-180, 180]
    public static float CalculateAnticlockwiseAngle(float x1, float y1, float x2, float y2)
    {
        // Atan2 takes y first. From (0,0), the point (0,1) gives 90 and (-1,0) gives 180.
        return (float)(Math.Atan2(y2 - y1, x2 - x1) * 180.0 / Math.PI);
    }

    public static float CalculateDistance(Vector2 a, Vector2 b)
    {
        float dx = a.x - b.x;
        float dy = a.y - b.y;
        return (float)Math.Sqrt(dx * dx + dy * dy);
    }

    // 角度规整到 [0, 360)
    public static float RectifyAngle(float angle)
    {
        // C# % keeps the sign of the dividend, so -30 stays -30 here and is then lifted to 330.
        // 725 becomes 5.
        angle %= 360f;
        if (angle < 0)
        {
            angle += 360f;
        }
        return angle;
    }

    // 快照坐标（路径坐标 / 10000，见 ObjDemo）还原为本地坐标
    public static Vector3 FishConvertToVector3(float x, float y, float z)
    {
        return new Vector3(x * 10000f, y * 10000f, z * 10000f);
    }

    // 指针是否在 UI 上（点在 UI 上时不算打地鼠）
    public static bool IsPointerOverUIObject()
    {
        // Returns false when the scene has no EventSystem.
        return EventSystem.current != null && EventSystem.current.IsPointerOverGameObject();
    }

    // 剪贴板：这里没有系统剪贴板，只记日志
    public static void CopyToClipboard(string text)
    {
        Debug.Log("[clipboard] " + text);
    }
}
