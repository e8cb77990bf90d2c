/*
 * Loads the TGameItem table once and regroups its rows into a two-level lookup, first by Id and
 * then by SubId, so callers can fetch one item, a whole Id group, or an icon sprite. The grouping
 * is built on first access to Items and kept in the static field afterwards.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// 道具 (Id + SubId; 0 货币类, 1 房间道具, 2 锻造材料)
/// </summary>
public class TItemConfig
{
    public int Id;
    public int SubId;
    public string Name;
    public string Icon;  // 图标 (UI/ItemIcon/<Icon>)
    public int Effect;  // 见 EnumItemEffectType
    public JArray EffectParam;  // [持续时间 (毫秒), ...]
    public int Cd;  // 冷却 (毫秒)
}

public static class TGameItemHelper
{
    // Id -> SubId -> 行
    private static Dictionary<int, Dictionary<int, TItemConfig>> items;

    private static Dictionary<int, Dictionary<int, TItemConfig>> Items
    {
        get
        {
            // The map is built in a local and only stored at the end, so a failed build leaves
            // items null and the next access retries.
            if (items == null)
            {
                Dictionary<int, Dictionary<int, TItemConfig>> map = new Dictionary<int, Dictionary<int, TItemConfig>>();
                // The loaded table is keyed by 1-based row number, so Values yields every row
                // whatever its Id.
                foreach (TItemConfig row in ConfigTable.Load<TItemConfig>("TGameItem").Values)
                {
                    if (!map.TryGetValue(row.Id, out Dictionary<int, TItemConfig> subs))
                    {
                        map[row.Id] = subs = new Dictionary<int, TItemConfig>();
                    }
                    // Add rather than the indexer: a second row with the same Id and SubId throws
                    // instead of silently replacing the first.
                    subs.Add(row.SubId, row);
                }
                items = map;
            }
            return items;
        }
    }

    public static TItemConfig GetRow(int id, int subId)
    {
        Dictionary<int, TItemConfig> subs = GetSubRows(id);
        // Null when either the Id group or the SubId inside it is missing.
        return subs != null && subs.TryGetValue(subId, out TItemConfig row) ? row : null;
    }

    /// <summary>
    /// 某一类的全部道具, 按 SubId; 没有时为 null.
    /// </summary>
    public static Dictionary<int, TItemConfig> GetSubRows(int id)
    {
        return Items.TryGetValue(id, out Dictionary<int, TItemConfig> subs) ? subs : null;
    }

    /// <summary>
    /// 道具图标: Resources/UI/ItemIcon/<Icon>.
    /// </summary>
    public static Sprite GetItemSprite(int id, int subId, string icon)
    {
        // Only icon shapes the path; id and subId are not used. Resources.Load returns null when
        // no sprite exists there.
        return Resources.Load<Sprite>("UI/ItemIcon/" + icon);
    }
}
