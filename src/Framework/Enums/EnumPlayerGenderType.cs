/// <summary>
/// 性别, 值为服务器的 gender
/// </summary>
public enum EnumPlayerGenderType
{
}
