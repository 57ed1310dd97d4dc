/*
 * Shows one diamond recharge offer and credits it once the payment SDK reports a completed order.
 * InitData picks the display and the diamond amount from the offer's two buy-type flags and the
 * player's purchase count. A click stores ProductOrderType as the order id and opens the order
 * window. The diamond-order event, matched on product id, credits AddNumber_ diamonds, counts the
 * purchase, logs and saves, and then calls InitData again so that a first-charge bonus stops
 * showing once it has been used.
 */
using UnityEngine;

using NtUniSdk.Unity3d;
using Rztz;

public class CSystemShopPayItem : MonoBehaviour
{
    public UISprite Head;
    public UISprite FlagSprite;
    public UILabel Name;
    public UILabel Desc;
    public UILabel Price;
	/// <summary>
	/// Must match the productId sent back in the order info, or OnOrderDiamondSucce ignores the
	/// event.
	/// </summary>
	public int ProductOrderType = 1;

    private CRechargeData RechargeData_;
    /// <summary>
    /// Set only by SetShow, so it keeps its earlier value, 0 at first, when InitData takes none of
    /// its branches.
    /// </summary>
    private int AddNumber_; 

    private void OnEnable()
    {
        UIEventListener.Get(gameObject).onClick += OnButtonClickCallBack;

        Messenger.AddListener<NtOrderInfo>(OnOrderDiamondSucce, ESystemEventType.EN_ORDER_SUCCE_Diamond);
    }

    private void OnDisable()
    {
        UIEventListener.Get(gameObject).onClick -= OnButtonClickCallBack;

        Messenger.RemoveListener<NtOrderInfo>(OnOrderDiamondSucce, ESystemEventType.EN_ORDER_SUCCE_Diamond);
    }

    private void OnButtonClickCallBack(GameObject obj)
    {
        // Clicks before InitData has supplied an offer do nothing.
        if (obj == gameObject && RechargeData_ != null)
        {
			// The order manager is told which product this row stands for before the order window
			// opens.
			CGameOrderManager.Instance().OrderPID = ProductOrderType;
            CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other, EUIWindowID.EN_UIWID_ORDER_PANEL);
        }
    }

    private void OnOrderSuccess(int pid)
    {
        if (pid == ProductOrderType)
        {
            CUIWindowManager.Instance().CloseWindow(EUIWindowID.EN_UIWID_WAITING_PANEL);

            CSystemShopDataManager.Instance().AddDiamond(RechargeData_.Price_, AddNumber_);

            AddShop(RechargeData_.Index_);

            if (!CGameData.Instance().GetPlayerGameShopLog().IsReceiveRecharge &&
                !CGameData.Instance().GetPlayerGameShopLog().IsRecharge)
            {
                CGameData.Instance().GetPlayerGameShopLog().IsRecharge = true;
            }
            

            CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(
               CUIWindowManager.Instance().uiRoot_.transform, EDialogType.EN_DIALOG_TYPE_TIPS);
            dialog.ShowDialog("成功充值" + AddNumber_ + "钻石", "提示");
            dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_NO_BUTTON);
            dialog.DestoryOnClick(true);

            CGameData.Instance().GetWriteGameLogMgr().CreatePrepaidLog(RechargeData_.Index_, AddNumber_, RechargeData_.Price_,string.Empty, 
                                                                            1,
                                                                            string.Empty,
                                                                            "app_store",
                                                                            string.Empty);

            CGameDataConfig.Instance().WritePlayerGameShopLog(CGameData.Instance().GetPlayerGameShopLog());
            CGameDataConfig.Instance().WritePlayerData(CGameData.Instance());
            CGameData.Instance().SaveWriteGameLogData();
            CNetWorkDataManager.Instance().SendGameLog();

            InitData(RechargeData_);
        }
    }

    private void OnOrderDiamondSucce(NtOrderInfo info)
    {
        // int.Parse throws FormatException if productId is not numeric, so the handler expects
        // numeric ids. Every enabled row receives the event, and only the one with the matching
        // ProductOrderType acts.
        if(int.Parse(info.productId) == ProductOrderType)
        {
            CUIWindowManager.Instance().CloseWindow(EUIWindowID.EN_UIWID_WAITING_PANEL);

            // AddNumber_ is the amount that was shown when InitData last ran, so the credit
            // matches the displayed offer.
            CSystemShopDataManager.Instance().AddDiamond(RechargeData_.Price_, AddNumber_);

            // Adds 1 to this offer's purchase count, so GetShop no longer returns 0 and the
            // first-charge display ends.
            AddShop(RechargeData_.Index_);

            // IsRecharge is only ever raised here, and only while neither recharge flag is set
            // yet.
            if (!CGameData.Instance().GetPlayerGameShopLog().IsReceiveRecharge &&
                !CGameData.Instance().GetPlayerGameShopLog().IsRecharge)
            {
                CGameData.Instance().GetPlayerGameShopLog().IsRecharge = true;
            }

            // The order's status, description, channel and id from the SDK are stored with the
            // prepaid log.
            CGameData.Instance().GetWriteGameLogMgr().CreatePrepaidLog(RechargeData_.Index_, AddNumber_, RechargeData_.Price_, string.Empty,
                                                                            (int)info.orderStatus,
                                                                            info.orderDesc,
                                                                            info.orderChannel.ToString(),
                                                                            info.orderId.ToString());

            CGameDataConfig.Instance().WritePlayerGameShopLog(CGameData.Instance().GetPlayerGameShopLog());
            CGameDataConfig.Instance().WritePlayerData(CGameData.Instance());
            CGameData.Instance().SaveWriteGameLogData();

            // While other orders are still waiting to be delivered, the success dialog is held
            // back so that one batch of deliveries does not open a dialog each.
            if (CGameOrderManager.Instance().NotDeliverNtOrderInfos.Count == 0)
            {
                CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(
                   CUIWindowManager.Instance().uiRoot_.transform, EDialogType.EN_DIALOG_TYPE_TIPS);
                dialog.ShowDialog("成功充值" + AddNumber_ + "钻石", "提示");
                dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_NO_BUTTON);
                dialog.DestoryOnClick(true);
            }

            // Redraws the row with the updated purchase count.
            InitData(RechargeData_);
        }
    }

    public void InitData(CRechargeData rechargeData)
    {
        RechargeData_ = rechargeData;
        // Needs exactly two flags: [1] tells whether a first-charge bonus applies, and [0] is 0
        // for a plain offer or 2 for a surprise offer. Any other combination leaves the row as it
        // was.
        if (rechargeData.BuyTypeList_ != null && rechargeData.BuyTypeList_.Count == 2)
        {
            if (rechargeData.BuyTypeList_[1] == 1) //首充
            {
		        // The first-charge bonus shows only while this offer has never been bought.
		        if (GetShop(rechargeData.Index_) == 0)
                {
					SetShow(rechargeData, true, false);
                }
                else if (rechargeData.BuyTypeList_[0] == 0) //有限购
                {
                    SetShow(rechargeData, false, false);
                }
		        else if (rechargeData.BuyTypeList_[0] == 2) //惊喜
                {
					SetShow(rechargeData, false, true);
                }
            }
            else if (rechargeData.BuyTypeList_[1] == 0) //不是首次 
            {
                if (rechargeData.BuyTypeList_[0] == 0) //有限购
                {
                    SetShow(rechargeData, false, false);
                }
                else if (rechargeData.BuyTypeList_[0] == 2) //惊喜
                {
                    SetShow(rechargeData, false, true);
                }
            }
        }
    }

    private void SetShow(CRechargeData rechargeData, bool isQuota, bool isSurprise)
    {
        // Offer Index_ 1 uses icon "texture_goods_diamond_0", so icons are numbered from zero.
        Head.spriteName = "texture_goods_diamond_" + (rechargeData.Index_ - 1);
        Name.text = rechargeData.Name_;
        Price.text = "￥" + rechargeData.Price_;

        if (isQuota)
        {
            Desc.text = rechargeData.Desc_2_;
            FlagSprite.gameObject.SetActive(true);
            FlagSprite.spriteName = "texture_shop_Quota";
            // The bonus rebate is added after truncation toward zero: IngotNum_ 60 with Rebate_2_
            // 60.9 gives 120.
            AddNumber_ = rechargeData.IngotNum_ + (int)rechargeData.Rebate_2_;
        }
        else
        {
            Desc.text = rechargeData.Desc_1_;
            if (isSurprise)
            {
                FlagSprite.gameObject.SetActive(true);
                FlagSprite.spriteName = "texture_shop_SuperValue";
            }
            else
            {
                FlagSprite.gameObject.SetActive(false);
            }
            // The same sum, using the regular rebate Rebate_1_.
            AddNumber_ = rechargeData.IngotNum_ + (int)rechargeData.Rebate_1_; 
        }
    }
	private void AddShop(int id)
	{
		// Counts each successful order as one purchase of this offer index.
		CGameData.Instance().GetPlayerGameShopLog().AddShop(id, 1);
	}
	private int GetShop(int id)
	{
		int buyCount = CGameData.Instance().GetPlayerGameShopLog().GetShop(id);
		// The shop log's -1 is treated as zero purchases, so an index it has never seen counts as
		// not yet bought.
		if(buyCount == -1)
		{
			return 0;
		}
		return buyCount;
	}
}
