/*
 * Each time it is enabled, shows the first entry of CSystemGoodsInfoDataManager.GoodsList_. That
 * list must be set and non-empty beforehand, and its later entries are never displayed.
 */
using Rztz;
using UnityEngine;

/// <summary>
/// 奖励界面：展示得到的物品。关闭后广播 EN_UI_GOODSINFO_OVER
/// </summary>
public class CSystemGoodsInfoUIManager : CBaseWindow
{
    public UISprite Icon;
    public UILabel Name;
    public UILabel Number;
    public GameObject CloseButton;

    private void OnEnable()
    {
        UIEventListener.Get(CloseButton).onClick += OnButtonClickCallBack;

        CGoodsData goods = CSystemGoodsInfoDataManager.Instance().GoodsList_[0];
        CGoodsTemplete templete = CGoodsTempleteConfig.Instance().GetGoodsTempleteByItemID(goods.ID);
        // 英雄和碎片用英雄头像，其它物品用物品图标
        Icon.spriteName = (goods.ID > 300 && goods.ID < 500) ? "texture_goods_" + templete.Data_ + "_0" : "texture_goods_" + goods.ID;
        Name.text = templete.StrName_;
        Number.text = "x" + goods.Number;
        AnimationStart(false);
    }

    private void OnDisable()
    {
        UIEventListener.Get(CloseButton).onClick -= OnButtonClickCallBack;
    }

    private void OnButtonClickCallBack(GameObject obj)
    {
        if (obj == CloseButton)
        {
            // The window closes before the broadcast, so listeners already see it closed.
            CUIWindowManager.Instance().CloseWindow(EUIWindowID.EN_UIWID_GOODS_PANEL);
            Messenger.Broadcast(EUIEventType.EN_UI_GOODSINFO_OVER);
        }
    }
}
