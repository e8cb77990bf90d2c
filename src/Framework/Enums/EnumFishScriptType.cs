/// <summary>
/// 地鼠脚本类型
/// </summary>
public enum EnumFishScriptType
{
    Normal,
    WorldBoss
}
