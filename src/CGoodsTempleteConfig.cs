/*
 * Looks up goods templates by id. The JSON list from Config/GoodsTemplete is parsed on the first
 * lookup and cached, and an unknown id returns null.
 */
using System.Collections.Generic;
using LitJson;
using Rztz;
using UnityEngine;

/// <summary>
/// 物品模板表，由 Resources/Config/GoodsTemplete 读取
/// </summary>
public class CGoodsTempleteConfig : ISingleton<CGoodsTempleteConfig>
{
    private List<CGoodsTemplete> TempleteList_;

    public CGoodsTemplete GetGoodsTempleteByItemID(int id)
    {
        if (TempleteList_ == null)
        {
            TempleteList_ = JsonMapper.ToObject<List<CGoodsTemplete>>(((TextAsset)Resources.Load("Config/GoodsTemplete")).text);
        }
        return TempleteList_.Find(t => t.ID_ == id);
    }
}
