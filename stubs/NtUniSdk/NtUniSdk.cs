// Stand-in for the NtUniSdk billing SDK (namespace NtUniSdk.Unity3d): there is no store here.
// Every order is answered UNPAID. Only a test's own call to SetPaidForTests switches it to PAID.
using System;

namespace NtUniSdk.Unity3d
{
    public enum NtOrderStatus { UNPAID = 0, PAID = 1 }

    public class NtOrderInfo
    {
        public string productId;
        public NtOrderStatus orderStatus;
        public string orderDesc;
        public string orderChannel;
        public string orderId;
    }

    public static class NtSdk
    {
        static bool paid_;

        /// <summary>For tests only.</summary>
        public static void SetPaidForTests(bool paid) { paid_ = paid; }

        /// <summary>Places the order and answers it at once through callback.</summary>
        public static void Order(NtOrderInfo order, Action<NtOrderInfo> callback)
        {
            order.orderId = Guid.NewGuid().ToString("N");
            order.orderChannel = "stub";
            order.orderStatus = paid_ ? NtOrderStatus.PAID : NtOrderStatus.UNPAID;
            order.orderDesc = paid_ ? "paid" : "unpaid";
            callback(order);
        }
    }
}
