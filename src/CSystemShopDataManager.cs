/*
 * Shop data singleton. It checks and grants diamonds through CGameData and records bought
 * flash-sale items in the saved shop log. It also loads the recharge and flash-sale tables from
 * Resources JSON on first use. EnterShop stores the page in Page_ before opening the shop window,
 * which reads Page_ in OnEnable.
 */
using System.Collections.Generic;
using LitJson;
using Rztz;
using UnityEngine;

/// <summary>
/// 商城数据：钻石检查与充值、限时抢购记录、充值档位和限时抢购表
/// </summary>
public class CSystemShopDataManager : ISingleton<CSystemShopDataManager>
{
    public int Page_ = 1;               //商城打开的页：1 限时抢购，2 充值

    private List<CRechargeData> RechargeList_;
    private List<FlashSaleTime> FlashSaleList_;

    public bool CheckDiamond(int number)
    {
        // Paid and free diamonds count together: with 30 paid and 20 free, CheckDiamond(50) is
        // true and CheckDiamond(51) is false.
        return CGameData.Instance().PaidDiamond_ + CGameData.Instance().FreeDiamond_ >= number;
    }

    // 充值到账：number 个充值钻石
    public void AddDiamond(int price, int number)
    {
        CGameData.Instance().AddDiamond(number, true);
    }

    // 记下买过的限时抢购商品并存档，重启后仍是已售罄
    public void AddLimit(int key)
    {
        CGameData.Instance().GetPlayerGameShopLog().LimitList_.Add(key);
        CGameDataConfig.Instance().WritePlayerGameShopLog(CGameData.Instance().GetPlayerGameShopLog());
    }

    public bool GetLimit(int key)
    {
        return CGameData.Instance().GetPlayerGameShopLog().LimitList_.Contains(key);
    }

    public void EnterShop(int page)
    {
        Page_ = page;
        CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other, EUIWindowID.EN_UIWID_SHOP_PANEL);
    }

    public List<CRechargeData> GetRechargeList()
    {
        if (RechargeList_ == null)
        {
            RechargeList_ = JsonMapper.ToObject<List<CRechargeData>>(((TextAsset)Resources.Load("Config/Recharge")).text);
        }
        return RechargeList_;
    }

    // 没有结束的限时抢购
    public List<FlashSaleTime> GetFlashSaleList()
    {
        if (FlashSaleList_ == null)
        {
            FlashSaleList_ = JsonMapper.ToObject<List<FlashSaleTime>>(((TextAsset)Resources.Load("Config/FlashSale")).text);
        }
        // The table is parsed once but filtered on every call, so a sale whose EndTime has passed
        // drops out at the next call; each call returns a new list.
        return FlashSaleList_.FindAll(sale => !sale.IsOver());
    }
}
