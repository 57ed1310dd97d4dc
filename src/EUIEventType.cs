/// <summary>
/// UI message keys for Messenger; the shop listens for EN_UI_SHOP_SHOPPAYSHOW.
/// </summary>
public enum EUIEventType
{
    EN_UI_GOODSINFO_OVER,               //奖励界面关闭
    EN_UI_NEWBIEGUIDE_CALLBACK,         //新手引导回调
    EN_UI_HEROPREVIEW_SHOWINFO,         //显示英雄详情
    EN_UI_SHOP_SHOPPAYSHOW,             //商城显示充值页
}
