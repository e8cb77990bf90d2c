// Stand-in for the Unity engine (UnityEngine): Resources.Load, which builds a view (prefab) from a file shipped with the game.
// The view file format is defined in the README ("Views").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly string[] ownNamespaces = { "UnityEngine", "UnityEngine.UI", "UnityEngine.EventSystems", "TMPro", "Spine.Unity", "DG.Tweening" };

        public static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            // The cache is keyed by path and requested type, so loading one view file as Object
            // and again as GameObject or a component builds two separate trees, whereas Unity
            // returns the same prefab asset for the same path.
            if (cache.TryGetValue((path, systemTypeInstance), out Object found) && found != null)
            {
                return found;
            }
            Object result = null;
            string file = Path.Combine(Folder, path);
            Type t = systemTypeInstance;
            if ((t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) && File.Exists(file + ".json") && IsView(file + ".json"))
            {
                GameObject view = LoadView(file + ".json");
                result = t == typeof(GameObject) || t == typeof(Object) ? view : view.GetComponent(t);
            }
            else if (t == typeof(TextAsset) || t == typeof(Object))
            {
                string text = new[] { ".json", ".txt", ".bytes" }.Select(e => file + e).FirstOrDefault(File.Exists);
                result = text != null ? new TextAsset(File.ReadAllText(text)) { name = Path.GetFileName(path) } : null;
            }
            else if (t == typeof(Sprite))
            {
                // A Sprite is made for any path, whether or not a file is there, where Unity's
                // Resources.Load gives null for a missing asset; the same holds for Material and
                // for the other constructible types below.
                result = new Sprite(Path.GetFileName(path));
            }
            else if (t == typeof(Material))
            {
                result = new Material(Path.GetFileName(path));
            }
            else if (typeof(Object).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject) && t.GetConstructor(Type.EmptyTypes) != null)
            {
                result = (Object)Activator.CreateInstance(t);
                result.name = Path.GetFileName(path);
            }
            cache[(path, systemTypeInstance)] = result;
            return result;
        }

        internal static void Clear()
        {
            foreach (GameObject view in cache.Values.OfType<GameObject>())
            {
                foreach (GameObject g in view.Descendants(true).ToArray())
                {
                    g.destroyed = true;
                }
            }
            cache.Clear();
        }

        static bool IsView(string file)
        {
            using (JsonDocument doc = Parse(file))
            {
                return doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty("name", out _)
                    && (doc.RootElement.TryGetProperty("components", out _) || doc.RootElement.TryGetProperty("children", out _));
            }
        }

        static JsonDocument Parse(string file)
        {
            return JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
        }

        static GameObject LoadView(string file)
        {
            using (JsonDocument doc = Parse(file))
            {
                var values = new List<(Component, JsonElement)>();
                GameObject root = Build(doc.RootElement, null, values);
                foreach (var (component, element) in values)
                {
                    foreach (JsonProperty p in element.EnumerateObject().Where(p => p.Name != "type"))
                    {
                        try
                        {
                            SetMember(component, p.Name, p.Value, root);
                        }
                        catch (Exception e)
                        {
                            Debug.LogWarning("View " + file + ": " + component.GetType().Name + "." + p.Name + ": " + e.Message);
                        }
                    }
                }
                return root;
            }
        }

        static GameObject Build(JsonElement e, Transform parent, List<(Component, JsonElement)> values)
        {
            var go = new GameObject(e.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject", true, false);
            if (parent == null)
            {
                go.isTemplate = true;
            }
            else
            {
                go.transform.SetParentSilently(parent, false);
            }
            var rect = (RectTransform)go.transform;
            if (e.TryGetProperty("active", out JsonElement active))
            {
                go.activeFlag = active.GetBoolean();
            }
            if (e.TryGetProperty("tag", out JsonElement tag))
            {
                go.tag = tag.GetString();
            }
            if (e.TryGetProperty("layer", out JsonElement layer))
            {
                go.layer = layer.GetInt32();
            }
            if (e.TryGetProperty("position", out JsonElement position))
            {
                rect.localPosition = (Vector3)Convert(position, typeof(Vector3), go);
            }
            if (e.TryGetProperty("size", out JsonElement size))
            {
                rect.sizeDelta = (Vector2)Convert(size, typeof(Vector2), go);
            }
            if (e.TryGetProperty("components", out JsonElement components))
            {
                foreach (JsonElement c in components.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = FindType(typeName);
                    if (type == null)
                    {
                        Debug.LogWarning("View component type not found: " + typeName);
                        continue;
                    }
                    // A component already added for a RequireComponent is the one the file lists.
                    Component component = typeof(Transform).IsAssignableFrom(type) ? go.transform
                        : go.components.FirstOrDefault(x => x.GetType() == type && !values.Any(v => v.Item1 == x)) ?? go.AddComponent(type);
                    values.Add((component, c));
                }
            }
            if (e.TryGetProperty("children", out JsonElement children))
            {
                foreach (JsonElement child in children.EnumerateArray())
                {
                    Build(child, go.transform, values);
                }
            }
            return go;
        }

        // A stand-in class first, then any loaded class of that simple (or full) name that is a component.
        internal static Type FindType(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out Type found))
                {
                    return found;
                }
                Assembly own = typeof(Resources).Assembly;
                found = ownNamespaces.Select(ns => own.GetType(ns + "." + name)).FirstOrDefault(t => t != null && typeof(Component).IsAssignableFrom(t));
                if (found == null)
                {
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        Type[] all;
                        try
                        {
                            all = a.GetTypes();
                        }
                        catch (ReflectionTypeLoadException ex)
                        {
                            all = ex.Types.Where(t => t != null).ToArray();
                        }
                        found = all.FirstOrDefault(t => (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t));
                        if (found != null)
                        {
                            break;
                        }
                    }
                }
                if (found != null)
                {
                    types[name] = found;
                }
                return found;
            }
        }

        static void SetMember(Component target, string name, JsonElement value, GameObject root)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                PropertyInfo p = t.GetProperty(name, flags);
                if (p != null && p.CanWrite)
                {
                    p.SetValue(target, Convert(value, p.PropertyType, root));
                    return;
                }
                FieldInfo f = t.GetField(name, flags);
                if (f != null)
                {
                    f.SetValue(target, Convert(value, f.FieldType, root));
                    return;
                }
            }
            throw new MissingMemberException("no such field or property");
        }

        static object Convert(JsonElement v, Type t, GameObject root)
        {
            if (v.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            if (t == typeof(string))
            {
                return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            }
            if (t == typeof(bool))
            {
                return v.GetBoolean();
            }
            if (t.IsEnum)
            {
                return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt32());
            }
            if (t.IsPrimitive)
            {
                return System.Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
            }
            if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Quaternion))
            {
                float[] f = v.EnumerateArray().Select(x => x.GetSingle()).Concat(new float[3]).ToArray();
                if (t == typeof(Vector2))
                {
                    return new Vector2(f[0], f[1]);
                }
                return t == typeof(Vector3) ? (object)new Vector3(f[0], f[1], f[2]) : Quaternion.Euler(f[0], f[1], f[2]);
            }
            if (t == typeof(Color))
            {
                if (v.ValueKind == JsonValueKind.String)
                {
                    ColorUtility.TryParseHtmlString(v.GetString(), out Color c);
                    return c;
                }
                float[] f = v.EnumerateArray().Select(x => x.GetSingle()).Concat(new float[] { 0, 0, 0, 1 }.Skip(v.GetArrayLength())).ToArray();
                return new Color(f[0], f[1], f[2], f[3]);
            }
            if (t.IsArray)
            {
                Type element = t.GetElementType();
                JsonElement[] items = v.EnumerateArray().ToArray();
                Array array = Array.CreateInstance(element, items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    array.SetValue(Convert(items[i], element, root), i);
                }
                return array;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (JsonElement item in v.EnumerateArray())
                {
                    list.Add(Convert(item, t.GetGenericArguments()[0], root));
                }
                return list;
            }
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                string path = v.GetString();
                Transform found = path == "" || path == "." ? root.transform : root.transform.Find(path);
                if (t == typeof(GameObject))
                {
                    return found != null ? found.gameObject : Load<GameObject>(path) ?? throw new ArgumentException("no object " + path);
                }
                if (found == null)
                {
                    throw new ArgumentException("no object " + path);
                }
                return found.GetComponent(t) ?? throw new ArgumentException("no " + t.Name + " on " + path);
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                return Load(v.GetString(), t);
            }
            return JsonSerializer.Deserialize(v.GetRawText(), t, new JsonSerializerOptions { IncludeFields = true });
        }
    }
}
