/*
 * Keeps at most one module per type and remembers the order they were created. LoadModules creates
 * every concrete BaseMsgModule subclass marked [Modules] in priority order, and Get creates a
 * missing module on demand. Either way, a module is loaded at creation only if AutoRegister is
 * set. ReleaseModules releases loaded modules newest first and forgets them all, so a later Get
 * builds a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// 模块管理：按类型保存模块；LoadModules 以反射找出带 [Modules] 的模块，按 LoadPriority 顺序创建并加载
public class MsgModlManager
{
    private readonly Dictionary<Type, BaseMsgModule> modules = new Dictionary<Type, BaseMsgModule>();
    private readonly List<Type> loadOrder = new List<Type>();

    public void LoadModules()
    {
        // Equal priorities are ordered by full name, so the load order does not depend on how the
        // types are enumerated.
        IEnumerable<Type> types = LoadedTypes.All()
            .Where(t => t.IsClass && !t.IsAbstract && typeof(BaseMsgModule).IsAssignableFrom(t)
                && t.GetCustomAttribute<ModulesAttribute>() != null)
            .OrderBy(priorityOf)
            .ThenBy(t => t.FullName, StringComparer.Ordinal);
        foreach (Type type in types)
        {
            getOrCreate(type);
        }
    }

    // 取已加载的模块；还没有时创建（AutoRegister 的随即加载）
    public T Get<T>() where T : BaseMsgModule
    {
        return (T)getOrCreate(typeof(T));
    }

    // 释放全部模块（OnRelease），按加载的反序
    public void ReleaseModules()
    {
        for (int i = loadOrder.Count - 1; i >= 0; i--)
        {
            modules[loadOrder[i]].Release();
        }
        modules.Clear();
        loadOrder.Clear();
    }

    private BaseMsgModule getOrCreate(Type type)
    {
        BaseMsgModule module;
        if (modules.TryGetValue(type, out module))
        {
            return module;
        }
        module = (BaseMsgModule)Activator.CreateInstance(type);
        // The module is stored before Load runs, so a Get for this type from inside OnLoad returns
        // this instance.
        modules[type] = module;
        loadOrder.Add(type);
        if (module.AutoRegister)
        {
            module.Load();
        }
        Debug.Log("MsgModlManager: " + type.Name + (module.IsLoaded ? " loaded" : " created"));
        return module;
    }

    private static int priorityOf(Type type)
    {
        LoadPriorityAttribute attr = type.GetCustomAttribute<LoadPriorityAttribute>();
        // A module without [LoadPriority] sorts after every module that has one.
        return attr != null ? attr.Priority : int.MaxValue;
    }
}
