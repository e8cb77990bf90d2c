/*
 * Enumerates every type in every assembly loaded into the current AppDomain. When an assembly
 * throws ReflectionTypeLoadException, the types that did load are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

// 已加载程序集里的全部类型（加载不了的类型跳过）：PanelManager 找面板类、MsgModlManager 找模块都用它
public static class LoadedTypes
{
    public static IEnumerable<Type> All()
    {
        return AppDomain.CurrentDomain.GetAssemblies().SelectMany(typesOf);
    }

    private static IEnumerable<Type> typesOf(Assembly assembly)
    {
        try
        {
            return assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            // e.Types holds null for each type that failed to load.
            return e.Types.Where(t => t != null);
        }
    }
}
