/// <summary>
/// 点击参数表的键
/// </summary>
public enum EnumHashtableParamsType
{
    LockSelfClick,
    LockAllClick
}
