/// <summary>
/// 商城购买次数的分类 (TSViewConfig.ShopType)
/// </summary>
public enum Shop_Type
{
    common = 0,
    daily = 1,
    realgoods = 2
}
