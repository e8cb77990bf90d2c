// Stand-in for the Unity engine (UnityEngine): the screen in text, and clicking, typing, toggling and sliding on it by path.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        // One line per active object of each active root, by path ("Root/Child/Grandchild"), with what it shows:
        //   text="..." (Text, TMP), input="..." (InputField), toggle=on|off, slider=0.5, and [click] when it takes clicks.
        public static string DescribeScreen()
        {
            var sb = new StringBuilder();
            foreach (GameObject root in roots.ToArray())
            {
                if (root.activeInHierarchy)
                {
                    Describe(root, root.name, sb);
                }
            }
            return sb.ToString();
        }

        static void Describe(GameObject go, string path, StringBuilder sb)
        {
            sb.Append(path);
            if (EventSystem.TakesClicks(go))
            {
                sb.Append(" [click]");
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is Behaviour b && !b.enabled)
                {
                    continue;
                }
                switch (c)
                {
                    case Text t:
                        sb.Append(" text=").Append(Quote(t.text));
                        break;
                    case TMPro.TMP_Text t:
                        sb.Append(" text=").Append(Quote(t.text));
                        break;
                    case InputField f:
                        sb.Append(" input=").Append(Quote(f.text));
                        break;
                    case UI.Toggle t:
                        sb.Append(" toggle=").Append(t.isOn ? "on" : "off");
                        break;
                    case Slider s:
                        sb.Append(" slider=").Append(s.value.ToString(CultureInfo.InvariantCulture));
                        break;
                }
            }
            sb.AppendLine();
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Describe(child.gameObject, path + "/" + child.name, sb);
                }
            }
        }

        static string Quote(string s)
        {
            return "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "") + "\"";
        }

        // An active object by its full path from a root, or else the first whose path ends with the given one. A part
        // "Name[n]" names the n-th active child of that name (list items share theirs).
        public static GameObject Find(string path)
        {
            string[] parts = path.Trim().Trim('/').Split('/');
            GameObject[] active = roots.Where(r => r.activeInHierarchy).ToArray();
            foreach (GameObject root in active.Where(r => r.name == parts[0]))
            {
                Transform t = root.transform;
                for (int i = 1; i < parts.Length && t != null; i++)
                {
                    t = t.children.FirstOrDefault(c => c.gameObject.activeSelf && Names(c, parts[i]));
                }
                if (t != null)
                {
                    return t.gameObject;
                }
            }
            foreach (GameObject g in active.SelectMany(r => r.Descendants(false)))
            {
                Transform t = g.transform;
                int i = parts.Length - 1;
                while (i >= 0 && t != null && Names(t, parts[i]))
                {
                    t = t.parent;
                    i--;
                }
                if (i < 0)
                {
                    return g;
                }
            }
            return null;
        }

        static bool Names(Transform t, string part)
        {
            int open = part.LastIndexOf('[');
            if (open > 0 && part.EndsWith("]") && int.TryParse(part.Substring(open + 1, part.Length - open - 2), out int n))
            {
                string name = part.Substring(0, open);
                return t.name == name && t.parent != null
                    && t.parent.children.Where(c => c.name == name && c.gameObject.activeSelf).ElementAtOrDefault(n - 1) == t;
            }
            return t.name == part;
        }

        // A pointer click on the object, as the event system delivers it; false if there is no such active object or
        // nothing on it or above it takes the click.
        public static bool Click(string path)
        {
            StartNew();
            GameObject go = Find(path);
            return go != null && EventSystem.Click(go);
        }

        // Sets the text of the object's InputField, firing onValueChanged (if it changed) then onEndEdit.
        public static bool Type(string path, string text)
        {
            StartNew();
            InputField field = Find(path)?.GetComponent<InputField>();
            return Use(field, () =>
            {
                field.text = text;
                field.onEndEdit.Invoke(field.text);
            });
        }

        // Clicks the object's Toggle; false if it has none or it does not take the click.
        public static bool Toggle(string path)
        {
            StartNew();
            GameObject go = Find(path);
            return go != null && go.GetComponent<UI.Toggle>() != null && EventSystem.Click(go);
        }

        // Sets the value of the object's Slider as a drag would, firing onValueChanged (if it changed).
        public static bool Slide(string path, float value)
        {
            StartNew();
            Slider slider = Find(path)?.GetComponent<Slider>();
            return Use(slider, () => slider.value = value);
        }

        // Does what the input does to the control; false if there is none or it is inactive or not interactable.
        // What the game's handlers throw is logged, as Unity does.
        static bool Use(Selectable control, Action input)
        {
            if (control == null || !control.isActiveAndEnabled || !control.IsInteractable())
            {
                return false;
            }
            try
            {
                input();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return true;
        }
    }
}
