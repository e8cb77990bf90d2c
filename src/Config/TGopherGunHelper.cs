/*
 * Hammer names, descriptions and rarity, loaded from the TGopherGun table on first access and
 * keyed by each row's Id.
 */
using System.Collections.Generic;

/// <summary>
/// 锤子
/// </summary>
public class TGopherGunConfig
{
    public int Id;
    public string Name;
    public string Des;  // 描述
    public int Rarity;  // 1 普通, 2 珍贵, 3 稀有
}

public static class TGopherGunHelper
{
    private static Dictionary<int, TGopherGunConfig> dataMap;

    public static Dictionary<int, TGopherGunConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TGopherGunConfig>("TGopherGun", r => r.Id); }
    }
}
