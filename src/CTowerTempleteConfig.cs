/*
 * Singleton hero template table. The JSON is parsed on the first GetTempleteList call and cached.
 * A lookup by ID scans that list, giving null for an unknown ID and the first match for a repeated
 * ID.
 */
using System.Collections.Generic;
using LitJson;
using Rztz;
using UnityEngine;

/// <summary>
/// 英雄模板表，由 Resources/Config/TowerTemplete 读取
/// </summary>
public class CTowerTempleteConfig : ISingleton<CTowerTempleteConfig>
{
    private List<CTowerTemplete> TempleteList_;

    public List<CTowerTemplete> GetTempleteList()
    {
        if (TempleteList_ == null)
        {
            TempleteList_ = JsonMapper.ToObject<List<CTowerTemplete>>(((TextAsset)Resources.Load("Config/TowerTemplete")).text);
        }
        return TempleteList_;
    }

    public CTowerTemplete GetTowerTempleteByItemID(int id)
    {
        return GetTempleteList().Find(t => t.ID_ == id);
    }
}
