/*
 * Shop window with a flash-sale page and a recharge page. Each OnEnable hooks the close button,
 * both tabs and the EN_UI_SHOP_SHOPPAYSHOW message. It then rebuilds every item from
 * CSystemShopDataManager and shows the page stored in that manager's Page_. OnDisable removes
 * exactly the hooks OnEnable added. Items are clones of an inactive-in-use template, parented to a
 * grid, activated, then given their data.
 */
using Rztz;
using UnityEngine;

/// <summary>
/// 商城：限时抢购页和充值页，页签切换
/// </summary>
public class CSystemShopUIManager : CBaseWindow
{
    public GameObject CloseButton;
    public GameObject LimitTab;             //限时抢购页签
    public GameObject PayTab;               //充值页签
    public GameObject LimitPage;            //限时抢购页，也放商品说明 GoodsInfo
    public GameObject PayPage;              //充值页
    public UIGrid LimitGrid;
    public UIGrid PayGrid;
    public GameObject LimitItem;            //限时抢购商品模板
    public GameObject PayItem;              //充值档位模板

    private void OnEnable()
    {
        UIEventListener.Get(CloseButton).onClick += OnButtonClickCallBack;
        UIEventListener.Get(LimitTab).onClick += OnButtonClickCallBack;
        UIEventListener.Get(PayTab).onClick += OnButtonClickCallBack;
        Messenger.AddListener(OnShowPayPage, EUIEventType.EN_UI_SHOP_SHOPPAYSHOW);

        InitItems();
        ShowPage(CSystemShopDataManager.Instance().Page_);
        AnimationStart(false);
    }

    private void OnDisable()
    {
        UIEventListener.Get(CloseButton).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(LimitTab).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(PayTab).onClick -= OnButtonClickCallBack;
        Messenger.RemoveListener(OnShowPayPage, EUIEventType.EN_UI_SHOP_SHOPPAYSHOW);
    }

    private void OnButtonClickCallBack(GameObject obj)
    {
        if (obj == CloseButton)
        {
            CUIWindowManager.Instance().CloseWindow(EUIWindowID.EN_UIWID_SHOP_PANEL);
        }
        else
        {
            // Any click that is not the close button is a tab: PayTab gives page 2, and LimitTab
            // gives page 1.
            ShowPage(obj == PayTab ? 2 : 1);
        }
    }

    private void OnShowPayPage()
    {
        ShowPage(2);
    }

    private void ShowPage(int page)
    {
        // Every page number other than 2, including the default 1 or a stray 0, shows the
        // flash-sale page.
        LimitPage.SetActive(page != 2);
        PayPage.SetActive(page == 2);
    }

    // 每次打开重建商品，按钮状态随之更新
    private void InitItems()
    {
        Clear(LimitGrid);
        Clear(PayGrid);
        foreach (FlashSaleTime sale in CSystemShopDataManager.Instance().GetFlashSaleList())
        {
            foreach (PropData prop in sale.PropList)
            {
                // One item per product of every unfinished sale: two sales with three products
                // each make six items.
                CreateItem(LimitItem, LimitGrid).GetComponent<CSystemShopLimitItem>().InitData(sale, prop);
            }
        }
        foreach (CRechargeData recharge in CSystemShopDataManager.Instance().GetRechargeList())
        {
            CSystemShopPayItem item = CreateItem(PayItem, PayGrid).GetComponent<CSystemShopPayItem>();
            item.ProductOrderType = recharge.Index_;
            item.InitData(recharge);
        }
        LimitGrid.Reposition();
        PayGrid.Reposition();
    }

    // 先挂到网格下再激活：限时抢购商品在 OnEnable 中找网格上层的 GoodsInfo
    private GameObject CreateItem(GameObject template, UIGrid grid)
    {
        GameObject item = Instantiate(template) as GameObject;
        // The name is the template name plus the grid's child count plus one, e.g. with two
        // children already under the grid, a template named Pay gives Pay3.
        item.name = template.name + (grid.transform.childCount + 1);
        item.transform.parent = grid.transform;
        item.SetActive(true);
        return item;
    }

    private void Clear(UIGrid grid)
    {
        while (grid.transform.childCount > 0)
        {
            DestroyObject(grid.transform.GetChild(0).gameObject);
        }
    }
}
