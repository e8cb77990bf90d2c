/// <summary>
/// 模块加载优先级
/// </summary>
public enum GameModuleLoadPriority
{
    GAME_MODE_PRIORITY = 10
}
