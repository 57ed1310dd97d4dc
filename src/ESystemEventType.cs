/// <summary>
/// Order success events, one for flash sales, one for diamond recharge.
/// </summary>
public enum ESystemEventType
{
    EN_ORDER_SUCCE_LimitPay,            //限时抢购订单成功
    EN_ORDER_SUCCE_Diamond,             //钻石充值订单成功
}
