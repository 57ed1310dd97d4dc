/*
 * Drives one row of a flash-sale shop list. InitData takes a sale window and an item, fills in the
 * icon, name and price, and sets the buy button from the sale state and a bought flag kept per
 * sale. A click grants the item at once when the player has enough diamonds, and otherwise offers
 * a recharge dialog. A LimitPay order event with the item's SMSAgent_ id also grants it. The grant
 * path logs the change, deducts diamonds, saves player data, marks the item bought and opens a
 * reward panel, and ispay_ ties that event back to the click.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using Rztz;

public class CSystemShopLimitItem : MonoBehaviour
{
    public UISprite HeadSprite;
    public GameObject Flag;
    public UIButton PanicButton;
    public UISprite PanicButtonBg;
    public UILabel Name;
    public UILabel Number;
    public GameObject PriceObj;
    public UILabel Cost;
    public UISprite HeadBg;

    private FlashSaleTime flashSaleTime_;
    private PropData propData_;
    /// <summary>
    /// Set by UpdateLimitHeadName from the item ID range: 0 for 301–399, 1 for 401–499, 2 for any
    /// other ID. OnBuyLimitItemHandleEvent reads it to choose what to log.
    /// </summary>
    private int Type_;
    /// <summary>
    /// Raised by a click on an available item and cleared on the first matching order event, so
    /// only the row that was clicked reacts, and it reacts only once.
    /// </summary>
    public bool ispay_;

    private GameObject GoodsTips;

    private void OnEnable()
    {
        // The tooltip is a sibling found under this row's grandparent, so every row in the list
        // shares one "GoodsInfo" object.
        GoodsTips = transform.parent.parent.FindChild("GoodsInfo").gameObject;

        UIEventListener.Get(PanicButton.gameObject).onClick += OnButtonClickCallBack;
        UIEventListener.Get(HeadSprite.gameObject).onPress += OnButtonPress;

        // Each enabled row listens for the same event, and OnOrderLimitCallBack filters it by
        // product id and ispay_.
        Messenger.AddListener<int, bool>(OnOrderLimitCallBack, ESystemEventType.EN_ORDER_SUCCE_LimitPay);
    }

    private void OnDisable()
    {
        // Undoes exactly what OnEnable added, so disabling and re-enabling the row does not stack
        // duplicate handlers.
        UIEventListener.Get(HeadSprite.gameObject).onPress -= OnButtonPress;
        UIEventListener.Get(PanicButton.gameObject).onClick -= OnButtonClickCallBack;
        Messenger.RemoveListener<int, bool>(OnOrderLimitCallBack, ESystemEventType.EN_ORDER_SUCCE_LimitPay);
    }

    private void OnButtonClickCallBack(GameObject obj)
    {
        if (obj == PanicButton.gameObject)
        {
            // UpdateLimitButton returns true only while the sale is Selling and this item is not
            // yet bought, so sold-out or unstarted items ignore clicks.
            if (UpdateLimitButton())
            {
                ispay_ = true;
                if (CSystemShopDataManager.Instance().CheckDiamond(propData_.Diamond_))
                {
                    // With enough diamonds the grant runs with isorder false, so no diamonds are
                    // credited before the deduction in OnBuyLimitItemHandleEvent.
                    OnOrderLimitCallBack(propData_.SMSAgent_, false);
                }
                else
                {
                    // ispay_ stays raised here, so a later matching LimitPay event can still
                    // complete this purchase.
                    ShowDialog();
                }
            }
        }
    }

    private void OnButtonPress(GameObject obj, bool press)
    {
        if (obj == HeadSprite.gameObject)
        {
            if (press)
            {
                // Places the tooltip at a fixed offset from this row, 270 units to the left and 30
                // up.
                GoodsTips.transform.localPosition = transform.localPosition + new Vector3(-270, 30, 0);
                GoodsTips.SetActive(true);
                CGoodsTemplete goodsTemplete = CGoodsTempleteConfig.Instance().GetGoodsTempleteByItemID(propData_.ID_);
                GoodsTips.transform.Find("Title").GetComponent<UILabel>().text = goodsTemplete.StrName_;
                GoodsTips.transform.Find("Desc").GetComponent<UILabel>().text = goodsTemplete.StrDesc_;
            }
            else
            {
                GoodsTips.SetActive(false);
            }
        }
    }

    private void ShowDialog()
    {
        CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(
           CUIWindowManager.Instance().uiRoot_.transform, EDialogType.EN_DIALOG_TYPE_TIPS);
        dialog.ShowDialog("钻石不足，是否充值", "提示");
        dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
        dialog.DestoryOnClick(true);
        dialog.delegate_ = OnDialogClickHandleEvent;
    }

    private void OnOrderLimitCallBack(int pid, bool isorder = false)
    {
        // propData_ must already be set by InitData; any other row, or a row that was not clicked,
        // ignores the event.
        if (pid == propData_.SMSAgent_ && ispay_)
        {
            ispay_ = false;
            if (isorder)
            {
                // For an order paid outside the game, the price in diamonds is credited first so
                // that the CoustDiamond deduction below balances out.
                CGameData.Instance().AddDiamond(propData_.Diamond_, true);
            }
            OnBuyLimitItemHandleEvent(propData_.ID_);
        }
    }

    private void OnBuyLimitItemHandleEvent(int id)
    {
        if (id != propData_.ID_)
        {
            return;
        }

        List<CSellGoods> sellGoodsList = new List<CSellGoods>();
        List<CGoodsData> changeGoodsDataList = new List<CGoodsData>();

        

        // Types 1 and 2 log and grant the item exactly as configured; only type 0 can swap the
        // logged item.
        if (Type_ == 0)
        {
            CGoodsData goodsData = new CGoodsData();
            goodsData.ID = propData_.ID_;
            goodsData.Number = propData_.Number_;
            changeGoodsDataList.Add(goodsData);

            // For a type 0 item whose goods Data_ names a tower the player already owns, the log
            // records tower entries rather than the item itself.
            if (CGameData.Instance().IsHaveTower(CGoodsTempleteConfig.Instance().GetGoodsTempleteByItemID(propData_.ID_).Data_))
            {
                CTowerTemplete towerTemplete = CTowerTempleteConfig.Instance().GetTowerTempleteByItemID(CGoodsTempleteConfig.Instance().GetGoodsTempleteByItemID(propData_.ID_).Data_);

                CSellGoods sellGoods = new CSellGoods();
                // The logged id is 400 plus the tower ID, so tower 5 is logged as 405 with count
                // GetNeedNumber_.
                sellGoods.item_id = 400 + towerTemplete.ID_;
                sellGoods.item_num = towerTemplete.GetNeedNumber_;
                sellGoodsList.Add(sellGoods);
            }
            else
            {
                CSellGoods sellGoods = new CSellGoods();
                sellGoods.item_id = propData_.ID_;
                sellGoods.item_num = propData_.Number_;
                sellGoodsList.Add(sellGoods);
            }
        }
        else if (Type_ == 1)
        {
            CSellGoods sellGoods = new CSellGoods();
            sellGoods.item_id = propData_.ID_;
            sellGoods.item_num = propData_.Number_;
            sellGoodsList.Add(sellGoods);

            CGoodsData goodsData = new CGoodsData();
            goodsData.ID = propData_.ID_;
            goodsData.Number = propData_.Number_;
            changeGoodsDataList.Add(goodsData);
        }
        else if (Type_ == 2)
        {
            CSellGoods sellGoods = new CSellGoods();
            sellGoods.item_id = propData_.ID_;
            sellGoods.item_num = propData_.Number_;
            sellGoodsList.Add(sellGoods);

            CGoodsData goodsData = new CGoodsData();
            goodsData.ID = propData_.ID_;
            goodsData.Number = propData_.Number_;
            changeGoodsDataList.Add(goodsData);
        }

        // The returned flag decides below whether the single-item panel or the item-list panel
        // opens.
        bool isSingleGoods = CSystemGoodsInfoDataManager.Instance().SetGoodsList(changeGoodsDataList);

        CSystemGoodsInfoDataManager.Instance().GetGoodsList();

        CGameData.Instance().GetWriteGameLogMgr().CreateResourceChangeLog(13,
                                                                                string.Empty,
                                                                                "[]",
                                                                                0,
                                                                                0,
                                                                                JsonMapper.ToJson(sellGoodsList),
                                                                                string.Empty);
        // The price and CoustDiamond's return value are both passed to the spend log, as the price
        // minus that value and as that value.
        int costNum = CGameData.Instance().CoustDiamond(propData_.Diamond_);
        CGameData.Instance().GetWriteGameLogMgr().CreateYuanBaoUseLog("LimitBuy", propData_.Diamond_ - costNum, costNum);
        CGameData.Instance().GetWriteGameLogMgr().CreateLimitBuyLog(propData_.ID_);

        // Crystal data, player data and the log data are all saved before the log is sent.
        CGameDataConfig.Instance().WriteCrystalData(CGameData.Instance().GetCrystalData());
        CGameDataConfig.Instance().WritePlayerData(CGameData.Instance());
        CGameData.Instance().SaveWriteGameLogData();
        CNetWorkDataManager.Instance().SendGameLog();

        // Key example: sale 3 and item 312 give 3312. Keys stay distinct only while item IDs are
        // below 1000.
        CSystemShopDataManager.Instance().AddLimit(flashSaleTime_.ID * 1000 + propData_.ID_);

        if (isSingleGoods)
        {
            CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other, EUIWindowID.EN_UIWID_GOODS_PANEL);
        }
        else
        {
            CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other, EUIWindowID.EN_UIWID_GOODSLIST_PANEL);
        }

		// Runs after AddLimit, so the button now reads the item as bought and shows the sold-out
		// sprite.
		UpdateLimitButton ();
    }

    private void OnDialogClickHandleEvent(int number)
    {
        // Button index 1 of the recharge dialog opens the shop's pay view through a broadcast.
        if (number == 1)
        {
            Messenger.Broadcast(EUIEventType.EN_UI_SHOP_SHOPPAYSHOW);
        }
    }

    /// <summary>
    /// Must be called before the row is clicked or pressed, since the handlers read both fields.
    /// </summary>
    public void InitData(FlashSaleTime fsTime, PropData proData)
    {
        flashSaleTime_ = fsTime;
        propData_ = proData;

        UpdateLimitHeadName();
        UpdateLimitButton();
    }

    private void UpdateLimitHeadName()
    {
        CGoodsTemplete goodsTempleteData = CGoodsTempleteConfig.Instance().GetGoodsTempleteByItemID(propData_.ID_);
        if (goodsTempleteData != null)
        {
            // The bounds are exclusive, so IDs 300, 400 and 500 fall to the last branch.
            if (propData_.ID_ > 300 && propData_.ID_ < 400)
            {
                HeadSprite.spriteName = "texture_goods_" + goodsTempleteData.Data_ + "_0";
                HeadSprite.MakePixelPerfect();
                HeadBg.spriteName = "texture_goods_SpecialDebrisBar";
				HeadBg.SetDimensions(102, 102);
                Flag.SetActive(false);
                Type_ = 0;
            }
            else if (propData_.ID_ > 400 && propData_.ID_ < 500)
            {
                HeadSprite.spriteName = "texture_goods_" + goodsTempleteData.Data_ + "_0";
                HeadSprite.MakePixelPerfect();
                HeadBg.spriteName = "texture_goods_bg";
				HeadBg.SetDimensions(90, 90);
                Flag.SetActive(true);
                Type_ = 1;
            }
            else
            {
                // For type 2 the icon is named from the item ID itself rather than from the
                // template's Data_.
                HeadSprite.spriteName = "texture_goods_" + propData_.ID_;
				HeadSprite.SetDimensions(78, 78);
                HeadBg.spriteName = "texture_goods_bg";
				HeadBg.SetDimensions(90, 90);
                Flag.SetActive(false);
                Type_ = 2;
            }

            // Nothing here runs when no template exists for the ID, so the labels keep their
            // earlier text.
            Name.text = goodsTempleteData.StrName_ + " x" + propData_.Number_;
            Number.text = propData_.Number_.ToString();
            Cost.text = propData_.Diamond_.ToString();
        }
    }

    private bool UpdateLimitButton()
    {
        // The button state changes only for the Selling and UnSellStart states; for any other
        // state it is left as it was, and false is returned.
        if (flashSaleTime_.Type == ShopFlashSaleType.Selling) 
        {
            // The bought check uses the same sale-times-1000-plus-item key that
            // OnBuyLimitItemHandleEvent records.
            bool isBought = CSystemShopDataManager.Instance().GetLimit(flashSaleTime_.ID * 1000 + propData_.ID_);
            if (!isBought)
            {
                PanicButton.enabled = true;
                PanicButtonBg.spriteName = "texture_shop_PanicBuyingNormal";
                return true;
            }
            else
            {
                PanicButton.enabled = false;
                PanicButtonBg.spriteName = "texture_shop_SoldOut";
            }
        }
        else if (flashSaleTime_.Type == ShopFlashSaleType.UnSellStart)
        {
            PanicButton.enabled = false;
            PanicButtonBg.spriteName = "texture_shop_NotStarted";
        }

        // Resizes the background to its new sprite on each path that returns false.
        PanicButtonBg.MakePixelPerfect();
        return false;
    }
}
