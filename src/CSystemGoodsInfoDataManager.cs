/*
 * Holds the rewards to show and grants them through CGameData. SetGoodsList replaces the list and
 * reports whether it holds exactly one item. GetGoodsList grants every entry and returns the same
 * list, so calling it twice grants the rewards twice.
 */
using System.Collections.Generic;
using Rztz;

/// <summary>
/// 奖励：保存要展示的奖励，并发给玩家
/// </summary>
public class CSystemGoodsInfoDataManager : ISingleton<CSystemGoodsInfoDataManager>
{
    public List<CGoodsData> GoodsList_ = new List<CGoodsData>();

    public CGoodsData GetGoodsData(int id, int number)
    {
        CGoodsData goods = new CGoodsData();
        goods.ID = id;
        goods.Number = number;
        return goods;
    }

    // 只有一件奖励时返回 true（用奖励界面展示）
    public bool SetGoodsList(List<CGoodsData> list)
    {
        GoodsList_ = list;
        return list.Count == 1;
    }

    /// <summary>
    /// 发放奖励：英雄物品（300+ID）得到英雄，已拥有则换成合成所需的碎片；
    /// 碎片物品（400+ID）加碎片；其它放入背包
    /// </summary>
    public List<CGoodsData> GetGoodsList()
    {
        CGameData data = CGameData.Instance();
        foreach (CGoodsData goods in GoodsList_)
        {
            // Hero items are ids 301 to 399 and fragment items 401 to 499; ids 300, 400 and 500 go
            // to the bag. For an owned hero with GetNeedNumber_ 20, item 305 ×1 adds 20 fragments
            // to hero 5. For an unowned hero the count is ignored and only ownership is granted.
            if (goods.ID > 300 && goods.ID < 400)
            {
                CTowerData tower = data.GetTower(goods.ID - 300);
                if (tower.IsHave_)
                {
                    tower.ChipNumber_ += tower.GetTemplete().GetNeedNumber_ * goods.Number;
                }
                else
                {
                    tower.IsHave_ = true;
                    data.SetHaveTowerList();
                }
            }
            else if (goods.ID > 400 && goods.ID < 500)
            {
                data.AddTowerChip(goods.ID - 400, goods.Number);
            }
            else
            {
                CGoodsData owned = data.GetCrystalData().Find(g => g.ID == goods.ID);
                // Bag entries are merged by id, so each id appears at most once.
                if (owned == null) data.GetCrystalData().Add(GetGoodsData(goods.ID, goods.Number));
                else owned.Number += goods.Number;
            }
        }
        return GoodsList_;
    }
}
