namespace Rztz
{
    // 日志中的物品变化，由 LitJson 写成 JSON
    public class CSellGoods
    {
        public int item_id;
        public int item_num;
    }
}
