namespace Rztz
{
    /// <summary>
    /// 物品模板。英雄物品 300+英雄ID、碎片物品 400+英雄ID 的 Data_ 是英雄ID
    /// </summary>
    public class CGoodsTemplete
    {
        public int ID_;
        public string StrName_;
        public string StrDesc_;
        public int Data_;
    }
}
