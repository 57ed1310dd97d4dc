/*
 * A product as listed in each flash sale's PropList.
 */
namespace Rztz
{
    /// <summary>
    /// 限时抢购的一件商品：物品、数量、钻石价格、订单号
    /// </summary>
    public class PropData
    {
        public int ID_;
        public int Number_;
        public int Diamond_;
        public int SMSAgent_;
    }
}
