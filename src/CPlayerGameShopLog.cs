/*
 * Shop history saved as PlayerGameShopLog.json. Counts for each tier are keyed by the tier number
 * as a string.
 */
using System.Collections.Generic;

namespace Rztz
{
    /// <summary>
    /// 商城记录：首充、每个充值档位的购买次数、已买过的限时抢购（存档 PlayerGameShopLog.json）
    /// </summary>
    public class CPlayerGameShopLog
    {
        public bool IsRecharge;                 //已首充
        public bool IsReceiveRecharge;          //已领取首充奖励
        public Dictionary<string, int> ShopList_ = new Dictionary<string, int>();
        public List<int> LimitList_ = new List<int>();

        public void AddShop(int index, int number)
        {
            // A tier never bought reads -1, so AddShop(2, 1) stores 1, and a second AddShop(2, 1)
            // stores 2.
            ShopList_[index.ToString()] = GetShop(index) == -1 ? number : GetShop(index) + number;
        }

        // 购买次数，没买过返回 -1
        public int GetShop(int index)
        {
            int number;
            return ShopList_.TryGetValue(index.ToString(), out number) ? number : -1;
        }
    }
}
