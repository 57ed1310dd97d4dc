/*
 * One flash sale whose time strings are parsed with the invariant culture at each check against
 * local time. Before StartTime it is UnSellStart; after EndTime IsOver is true; at exactly EndTime
 * it still counts as running.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Rztz;

/// <summary>
/// 一场限时抢购（Resources/Config/FlashSale.json 的一行）：开始、结束时间和商品
/// </summary>
public class FlashSaleTime
{
    public int ID;
    public string StartTime;
    public string EndTime;
    public List<PropData> PropList;

    public ShopFlashSaleType Type
    {
        get { return DateTime.Now < Parse(StartTime) ? ShopFlashSaleType.UnSellStart : ShopFlashSaleType.Selling; }
    }

    public bool IsOver()
    {
        return DateTime.Now > Parse(EndTime);
    }

    private static DateTime Parse(string time)
    {
        return DateTime.Parse(time, CultureInfo.InvariantCulture);
    }
}
