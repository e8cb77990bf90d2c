using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

/// <summary>
/// 配置表读取: Resources/Config/<name>.json 为一个行数组.
/// </summary>
public static class ConfigTable
{
    /// <summary>
    /// 读出整张表, 按 key 建字典 (保持文件中的行序); 不给 key 时按行号 (从1开始).
    /// </summary>
    public static Dictionary<int, T> Load<T>(string name, Func<T, int> key = null)
    {
        string path = Path.Combine(AppContext.BaseDirectory, "Resources", "Config", name + ".json");
        List<T> rows = JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
        Dictionary<int, T> map = new Dictionary<int, T>();
        for (int i = 0; i < rows.Count; i++)
        {
            map.Add(key == null ? i + 1 : key(rows[i]), rows[i]);
        }
        return map;
    }
}
