/*
 * Drives the shop panel through UI clicks and checks what it shows and what it changes in the game
 * data and the save folder. Each test begins with OpenShop, which starts a save and attempts a
 * compound without enough diamonds, landing on the recharge page. Tests then click objects by
 * path, read their texts and sprites, and inspect CGameData and the files of the save that
 * OpenShop returns.
 */
using NtUniSdk.Unity3d;
using Rztz;
using Xunit;
using static Play;

/// <summary>The shop jobs, reached from the gallery through the example's scene.</summary>
public class ShopJobTests
{
    /// <summary>
    /// Prefix for objects under the shop panel; the item rows such as LimitItem1 are found by their
    /// bare names instead.
    /// </summary>
    const string Shop = "EN_UIWID_SHOP_PANEL/";

    // Not enough diamonds for the missing shards opens the shop at its recharge page.
    static string OpenShop(string heroes, int free)
    {
        // An empty heroes string appends nothing, so Start never gets a leading comma; otherwise
        // the extra heroes follow the one built here.
        string save = Start(Hero(3, false, 9) + (heroes == "" ? "" : "," + heroes), free);
        Click("407003", "CompoundButton", "ConfirmButton", "ConfirmButton");
        return save;
    }

    [Fact]
    public void ShopSwitchesPagesWithItsTabsAndCloses()
    {
        OpenShop("", 0);
        Assert.NotNull(Find(Shop + "PayPage"));
        Click(Shop + "LimitTab");
        Assert.NotNull(Find(Shop + "LimitPage"));
        // After the tab switch Find no longer sees the previous page.
        Assert.Null(Find(Shop + "PayPage"));
        Click(Shop + "PayTab", Shop + "CloseButton");
        Assert.Null(Find("EN_UIWID_SHOP_PANEL"));
    }

    [Fact]
    public void FlashSaleItemsShowTheirGoodsButtonStateAndTooltip()
    {
        OpenShop("", 0);
        Click(Shop + "LimitTab");

        Assert.Null(Find("LimitItem5"));
        Assert.Equal("诸葛亮 x1", Text("LimitItem1/Name"));
        Assert.Equal("texture_goods_SpecialDebrisBar", Sprite("LimitItem1/HeadBg"));
        Assert.Null(Find("LimitItem1/Flag"));
        Assert.NotNull(Find("LimitItem2/Flag"));
        Assert.Equal("texture_goods_101", Sprite("LimitItem3/HeadSprite"));
        Assert.Equal("texture_shop_PanicBuyingNormal", Sprite("LimitItem1/PanicButtonBg"));
        Assert.Equal("texture_shop_NotStarted", Sprite("LimitItem4/PanicButtonBg"));
        // The not-started item's button is disabled, not only drawn with a different sprite.
        Assert.False(Find("LimitItem4/PanicButton").GetComponent<UIButton>().enabled);

        // The goods tooltip exists only while the head sprite is pressed; releasing it removes the
        // panel.
        Scene.Run("press LimitItem2/HeadSprite");
        Assert.Equal("关羽碎片", Text("LimitPage/GoodsInfo/Title"));
        Scene.Run("release LimitItem2/HeadSprite");
        Assert.Null(Find("LimitPage/GoodsInfo"));
    }

    [Theory]
    [InlineData(false, 20)]
    [InlineData(true, 40)]
    public void FlashSaleBuyGrantsTheGoodsAndSellsOut(bool owned, int shards)
    {
        // With 1000 free diamonds, buying item 1 leaves 400. Tower 2 is given 20 shards: if it was
        // unowned it ends owned with 20, and if it was owned it ends at 40.
        string save = OpenShop(Hero(2, owned, 20), 1000);
        Click(Shop + "LimitTab", "LimitItem1/PanicButton");

        Assert.True(CGameData.Instance().IsHaveTower(2));
        Assert.Equal(shards, CGameData.Instance().GetTower(2).ChipNumber_);
        Assert.Equal(400, CGameData.Instance().FreeDiamond_);
        Assert.Equal("texture_shop_SoldOut", Sprite("LimitItem1/PanicButtonBg"));
        Assert.Equal("诸葛亮", Text("EN_UIWID_GOODS_PANEL/Name"));
        Assert.Contains("LimitBuyLog", SavedFile(save, "GameLog.json"));

        // The goods panel that each purchase opens is closed before the next row is clicked; after
        // buying item 2, tower 3 ends at 19 shards.
        Click("EN_UIWID_GOODS_PANEL/CloseButton", "LimitItem2/PanicButton", "EN_UIWID_GOODS_PANEL/CloseButton", "LimitItem3/PanicButton");
        Assert.Equal(19, CGameData.Instance().GetTower(3).ChipNumber_);
        Assert.Contains("\"ID\" : 101", SavedFile(save, "CrystalData.json"));

        // Restarting from the save shows that the sold-out state is read back from disk, not only
        // kept in memory.
        Scene.Start(save);
        Click("403703", "CompoundButton", "ConfirmButton", "ConfirmButton", Shop + "LimitTab");
        Assert.Equal("texture_shop_SoldOut", Sprite("LimitItem1/PanicButtonBg"));
    }

    [Fact]
    public void FlashSaleWithoutDiamondsOffersTheRechargePage()
    {
        // 50 free diamonds are too few for item 1, so the purchase only prompts and grants
        // nothing.
        OpenShop("", 50);
        Click(Shop + "LimitTab", "LimitItem1/PanicButton");
        Assert.Equal("钻石不足，是否充值", Text("SimpleDialog/Content"));
        Click("ConfirmButton");
        Assert.NotNull(Find(Shop + "PayPage"));
        Assert.False(CGameData.Instance().IsHaveTower(2));
    }

    [Fact]
    public void RechargeItemsShowTheirFlagsAndAnUnpaidOrderGivesNothing()
    {
        OpenShop("", 0);
        Assert.Equal("texture_shop_Quota", Sprite("PayItem1/FlagSprite"));
        Assert.Equal("首充双倍，得120钻石", Text("PayItem1/Desc"));
        Assert.Equal("texture_shop_SuperValue", Sprite("PayItem2/FlagSprite"));
        Assert.Null(Find("PayItem3/FlagSprite"));

        Click("PayItem1");
        Assert.Equal("￥6", Text("EN_UIWID_ORDER_PANEL/Price"));
        Click("PayButton");
        Assert.Equal("订单未支付", Text("SimpleDialog/Content"));
        // An unpaid order still leaves no waiting panel behind.
        Assert.Null(Find("EN_UIWID_WAITING_PANEL"));
        Assert.Equal(0, CGameData.Instance().PaidDiamond_);
    }

    [Fact]
    public void PaidOrderCreditsDiamondsAndEndsTheFirstCharge()
    {
        string save = OpenShop("", 0);
        NtSdk.SetPaidForTests(true);
        // The finally block resets the paid switch even if the click throws, so later tests see
        // unpaid orders again.
        try
        {
            Click("PayItem1", "PayButton");
        }
        finally
        {
            NtSdk.SetPaidForTests(false);
        }

        Assert.Equal(120, CGameData.Instance().PaidDiamond_);
        // The first charge is logged as one purchase of shop entry 1, after which PayItem1 loses
        // its flag sprite.
        Assert.Equal(1, CGameData.Instance().GetPlayerGameShopLog().GetShop(1));
        Assert.Contains("\"IsRecharge\" : true", SavedFile(save, "PlayerGameShopLog.json"));
        Assert.Contains("PrepaidReq", SavedFile(save, "GameLog.json"));
        Assert.Equal("成功充值120钻石", Text("SimpleDialog/Content"));
        Assert.Null(Find("PayItem1/FlagSprite"));
        Assert.Null(Find("EN_UIWID_WAITING_PANEL"));
    }
}
