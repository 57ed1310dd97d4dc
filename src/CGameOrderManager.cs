/*
 * Places a recharge order for the tier in OrderPID. It shows the waiting panel and keeps the order
 * in NotDeliverNtOrderInfos until the SDK reports back, then removes it. A paid order is broadcast
 * for delivery. Any other status closes the waiting panel and shows a dialog without buttons,
 * which destroys itself when clicked.
 */
using System.Collections.Generic;
using NtUniSdk.Unity3d;

/// <summary>
/// 充值订单：向计费 SDK 下单，支付成功的订单广播 EN_ORDER_SUCCE_Diamond 发货
/// </summary>
public class CGameOrderManager : ISingleton<CGameOrderManager>
{
    public int OrderPID;                                                    //要购买的充值档位
    public List<NtOrderInfo> NotDeliverNtOrderInfos = new List<NtOrderInfo>();  //还没有发货的订单

    public void PlaceOrder()
    {
        CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other, EUIWindowID.EN_UIWID_WAITING_PANEL);
        NtOrderInfo info = new NtOrderInfo();
        info.productId = OrderPID.ToString();
        // The order is added before NtSdk.Order, so it is already listed if the callback arrives
        // right away.
        NotDeliverNtOrderInfos.Add(info);
        NtSdk.Order(info, OnOrderFinish);
    }

    private void OnOrderFinish(NtOrderInfo info)
    {
        NotDeliverNtOrderInfos.Remove(info);
        if (info.orderStatus == NtOrderStatus.PAID)
        {
            Messenger.Broadcast(ESystemEventType.EN_ORDER_SUCCE_Diamond, info);
        }
        else
        {
            CUIWindowManager.Instance().CloseWindow(EUIWindowID.EN_UIWID_WAITING_PANEL);
            CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
                EDialogType.EN_DIALOG_TYPE_TIPS);
            dialog.ShowDialog("订单未支付", "提示");
            dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_NO_BUTTON);
            dialog.DestoryOnClick(true);
        }
    }
}
