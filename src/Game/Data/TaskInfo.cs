/*
 * Plain holder for one task's progress, target and rewards; the constructor does not set
 * CompleteFlag, so it starts false until a caller assigns it.
 */
using System.Collections.Generic;

// 一个每日任务或成就：完成进度、目标数量、奖励
public class TaskInfo
{
    public TaskKind Kind;
    public int Id;
    public int Type;
    public long CompleteNum;
    public long NeedNum;
    public string Description;
    public List<ItemInfo> Rewards;
    public bool CompleteFlag;

    public TaskInfo(TaskKind kind, int id, int type, long completeNum, long needNum, string description, List<ItemInfo> rewards)
    {
        Kind = kind;
        Id = id;
        Type = type;
        CompleteNum = completeNum;
        NeedNum = needNum;
        Description = description;
        Rewards = rewards;
    }
}
