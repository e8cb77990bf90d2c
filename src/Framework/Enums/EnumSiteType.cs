/// <summary>
/// 场地 (GameDefine.SiteId)
/// </summary>
public enum EnumSiteType
{
    None = 0,
    Fishing = 1
}
