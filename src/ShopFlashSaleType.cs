public enum ShopFlashSaleType
{
    Selling,            //抢购中
    UnSellStart,        //未开始
}
