/*
 * Get-or-add helpers for Unity components. The Component overload forwards to its GameObject, so
 * both return the same component for the same object.
 */
using UnityEngine;

// GetOrAddComponent：有就取，没有就加；可写成扩展方法，也可 MethodManager.GetOrAddComponent<T>(obj)
public static class MethodManager
{
    public static T GetOrAddComponent<T>(this GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component == null)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    public static T GetOrAddComponent<T>(this Component owner) where T : Component
    {
        return owner.gameObject.GetOrAddComponent<T>();
    }
}
