/*
 * Payment methods from the TPayType table, keyed by Id and cached after the first load. An IsOpen
 * of 1 marks a method open.
 */
using System.Collections.Generic;

/// <summary>
/// 支付方式
/// </summary>
public class TPayTypeConfig
{
    public int Id;
    public string Describe;
    public int IsOpen;  // 1 开放
}

public static class TPayTypeHelper
{
    private static Dictionary<int, TPayTypeConfig> dataMap;

    public static Dictionary<int, TPayTypeConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TPayTypeConfig>("TPayType", r => r.Id); }
    }
}
