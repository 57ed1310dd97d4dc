/*
 * Order window for the recharge tier whose Index_ equals CGameOrderManager.OrderPID. OnEnable
 * hooks both buttons and fills the name and price labels from the recharge table. OnDisable
 * unhooks the same handler, so reopening the window does not stack duplicate click calls.
 */
using Rztz;
using UnityEngine;

/// <summary>
/// 订单界面：展示要购买的充值档位，支付按钮向计费 SDK 下单
/// </summary>
public class CSystemOrderUIManager : CBaseWindow
{
    public UILabel Name;
    public UILabel Price;
    public GameObject PayButton;
    public GameObject CloseButton;

    private void OnEnable()
    {
        UIEventListener.Get(PayButton).onClick += OnButtonClickCallBack;
        UIEventListener.Get(CloseButton).onClick += OnButtonClickCallBack;

        int pid = CGameOrderManager.Instance().OrderPID;
        CRechargeData recharge = CSystemShopDataManager.Instance().GetRechargeList().Find(r => r.Index_ == pid);
        Name.text = recharge.Name_;
        Price.text = "￥" + recharge.Price_;
        AnimationStart(false);
    }

    private void OnDisable()
    {
        UIEventListener.Get(PayButton).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(CloseButton).onClick -= OnButtonClickCallBack;
    }

    private void OnButtonClickCallBack(GameObject obj)
    {
        // Both buttons hide the window first; only PayButton then calls PlaceOrder, by which time
        // the panel is already inactive.
        CUIWindowManager.Instance().CloseWindow(EUIWindowID.EN_UIWID_ORDER_PANEL);
        if (obj == PayButton)
        {
            CGameOrderManager.Instance().PlaceOrder();
        }
    }
}
