public enum EUIWindowID
{
    EN_UIWID_HEROPREVIEW_PANEL,         //英雄图鉴
    EN_UIWID_GOODS_PANEL,               //奖励
    EN_UIWID_GOODSLIST_PANEL,           //奖励列表
    EN_UIWID_LATERDOWNLOAD_PANEL,       //英雄资源包下载
    EN_UIWID_ORDER_PANEL,               //订单
    EN_UIWID_WAITING_PANEL,             //等待支付
    EN_UIWID_SHOP_PANEL,                //商城
}
