/// <summary>
/// 任务类别
/// </summary>
public enum TaskKind
{
    TaskTypeDaily,
    TaskTypeAchieve
}
