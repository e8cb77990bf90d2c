// Stand-in for the Unity engine (UnityEngine): Object, with Instantiate (a deep copy of a GameObject tree) and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName = "";

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        /// <summary>
        /// GetInstanceID comes from RuntimeHelpers.GetHashCode, which .NET does not promise to be
        /// unique, while Unity gives each live object its own ID; two objects here can share an ID
        /// and therefore a hash code.
        /// </summary>
        public int GetInstanceID() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public override string ToString() => name + " (" + GetType().FullName + ")";

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

        public override bool Equals(object other) => ReferenceEquals(this, other) || (other is null && destroyed);

        public override int GetHashCode() => GetInstanceID();

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        // Destroyed at the end of the frame in which the delay is over.
        public static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed)
            {
                return;
            }
            EngineLoop.ScheduleDestroy(obj, Time.time + t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.transform.root.gameObject.dontDestroyOnLoad = true;
            }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null, false);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, false);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Clone(original, parent, worldPositionStays);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, position, rotation, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T copy = (T)Clone(original, parent, false);
            Transform t = copy as Transform ?? (copy as Component)?.transform ?? (copy as GameObject)?.transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        // Copies the whole tree of the object's GameObject with every component, then wakes the copy up.
        static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // A plain asset (Sprite, Material...): a shallow copy.
                var asset = (Object)original.MemberwiseClone();
                // Reference-type fields of the copy stay shared with the original, whereas Unity's
                // Instantiate copies an asset's serialized fields, so a list on a copied
                // ScriptableObject is the copy's own there.
                asset.name = original.name + "(Clone)";
                return asset;
            }
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component from)
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            copy.name = source.name + "(Clone)";
            copy.transform.SetParentSilently(parent, false);
            if (parent == null || worldPositionStays)
            {
                // Where the original is in the world.
                copy.transform.position = source.transform.position;
                copy.transform.rotation = source.transform.rotation;
            }
            if (copy.activeInHierarchy)
            {
                copy.PropagateActivation(true);
            }
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, source.transform is RectTransform, false);
            copy.activeFlag = source.activeSelf;
            copy.tag = source.tag;
            copy.layer = source.layer;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                var clone = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform.SetParentSilently(copy.transform, false);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every instance field is copied here, including private fields without
            // [SerializeField] and auto-property backing fields, while Unity copies only
            // serialized fields and leaves the others at what the new instance's initializers set.
            for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // UnityEvent fields are skipped, so the copy keeps none of the original's
                    // persistent listeners, which Unity's Instantiate does copy.
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)
                        || typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    object value = f.GetValue(from);
                    Type ft = f.FieldType;
                    if (value == null || ft.IsValueType || ft == typeof(string))
                    {
                        f.SetValue(to, value);
                    }
                    else if (value is Object o)
                    {
                        f.SetValue(to, map.TryGetValue(o, out Object mapped) ? mapped : o);
                    }
                    else if (value is Array array)
                    {
                        var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                        for (int i = 0; i < array.Length; i++)
                        {
                            copy.SetValue(MapElement(array.GetValue(i), map), i);
                        }
                        f.SetValue(to, copy);
                    }
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var list = (IList)Activator.CreateInstance(ft);
                        foreach (object item in (IList)value)
                        {
                            list.Add(MapElement(item, map));
                        }
                        f.SetValue(to, list);
                    }
                    else if (ft.IsDefined(typeof(SerializableAttribute), false) && ft.Assembly != typeof(object).Assembly)
                    {
                        // A [Serializable] class of the game or the engine is copied by value, as Unity serializes it.
                        f.SetValue(to, memberwiseClone.Invoke(value, null));
                    }
                    else if (f.GetValue(to) == null)
                    {
                        // Any other object is shared, unless the copy made its own in a field initializer.
                        f.SetValue(to, value);
                    }
                }
            }
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        static object MapElement(object item, Dictionary<Object, Object> map)
        {
            // Only engine objects are mapped to their copies; an element of a [Serializable] class
            // is put into the copy's array or list as the same instance, where Unity gives the
            // copy its own.
            return item is Object o && map.TryGetValue(o, out Object mapped) ? mapped : item;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public Type m_Type1;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
