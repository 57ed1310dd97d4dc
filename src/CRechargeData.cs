using System.Collections.Generic;

namespace Rztz
{
    /// <summary>
    /// 充值档位（Resources/Config/Recharge.json 的一行）。
    /// BuyTypeList_：[0] 0 普通 2 超值，[1] 1 有首充
    /// </summary>
    public class CRechargeData
    {
        /// <summary>
        /// Matched against CGameOrderManager.OrderPID.
        /// </summary>
        public int Index_;
        public string Name_;
        public int Price_;
        public int IngotNum_;               //钻石
        public double Rebate_1_;            //返利
        public double Rebate_2_;            //首充返利
        public string Desc_1_;
        public string Desc_2_;              //首充描述
        public List<int> BuyTypeList_;
    }
}
