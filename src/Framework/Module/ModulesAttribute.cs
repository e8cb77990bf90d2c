/*
 * Two class markers read by reflection in MsgModlManager.LoadModules: [Modules] selects a module
 * for startup and [LoadPriority] sets its order, smaller first. Neither is inherited, so a
 * subclass needs its own.
 */
using System;

// 标出启动时由 MsgModlManager.LoadModules 创建并加载的模块
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class ModulesAttribute : Attribute
{
}

// 加载顺序：数值小的先加载（取 GameModuleLoadPriority 的值）
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class LoadPriorityAttribute : Attribute
{
    public int Priority { get; private set; }

    public LoadPriorityAttribute(int priority)
    {
        Priority = priority;
    }
}
