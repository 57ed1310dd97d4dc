using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using pb_message;
using ProtoBuf;
using Rztz;
using Xunit;
using static Play;

/// <summary>The rules the jobs rest on.</summary>
public class RuleTests
{
    /// <summary>
    /// For hero 1 an owned hero advances from 10 shards at star 1, but never at star 5. An unowned
    /// one compounds from 20 shards, collects from 1 and is unknown at 0.
    /// </summary>
    [Theory]
    [InlineData(true, 1, 10, HeroPreviewState.Advanced)]
    [InlineData(true, 1, 9, HeroPreviewState.Possess)]
    [InlineData(true, 5, 99, HeroPreviewState.Possess)]
    [InlineData(false, 1, 20, HeroPreviewState.Compose)]
    [InlineData(false, 1, 19, HeroPreviewState.Collect)]
    [InlineData(false, 1, 0, HeroPreviewState.UnKnown)]
    public void HeroStateFollowsOwnershipShardsAndStar(bool have, int star, int chips, HeroPreviewState state)
    {
        // A started game with no heroes is enough to ask for a state.
        Start("");
        CTowerData hero = new CTowerData { templeteID = 1, IsHave_ = have, TowerStar = star, ChipNumber_ = chips };
        Assert.Equal(state, CSystemHeroPreviewDataManager.Instance().GetHeroState(hero));
    }

    [Fact]
    public void GalleryKeysPutCollectCardsNearestCompletionFirst()
    {
        Start(Hero(3, false, 27) + "," + Hero(2, false, 5) + "," + Hero(7, false, 50));
        // Hero 3 at 27 of 30 (10% missing) comes before hero 2 at 5 of 20 (75% missing). Compose
        // cards come first of all.
        Assert.Equal(new[] { "200007", "401003", "407502" }, Cards().Take(3).ToArray());
    }

    [Fact]
    public void DiamondsAreSpentFreeFirstThenPaid()
    {
        CGameData data = new CGameData { FreeDiamond_ = 150, PaidDiamond_ = 100 };
        // The return value is the free diamonds spent. 100 of 150 leaves 50 free. Then 120 takes
        // those 50 and 70 paid, leaving 30 paid.
        Assert.Equal(100, data.CoustDiamond(100));
        Assert.Equal(50, data.CoustDiamond(120));
        Assert.Equal(0, data.FreeDiamond_);
        Assert.Equal(30, data.PaidDiamond_);
    }

    [Fact]
    public void GoodsGrantHeroesShardsAndOtherGoods()
    {
        Start(Hero(1, true, 0) + "," + Hero(2, false, 3));
        CSystemGoodsInfoDataManager goods = CSystemGoodsInfoDataManager.Instance();
        Assert.False(goods.SetGoodsList(new List<CGoodsData> { goods.GetGoodsData(301, 1), goods.GetGoodsData(302, 1), goods.GetGoodsData(403, 4), goods.GetGoodsData(101, 2) }));
        goods.GetGoodsList();
        Assert.True(goods.SetGoodsList(new List<CGoodsData> { goods.GetGoodsData(101, 3) }));
        goods.GetGoodsList();

        CGameData data = CGameData.Instance();
        // Owned hero 1 is granted as 20 shards instead of a second copy.
        Assert.Equal(20, data.GetTower(1).ChipNumber_);
        Assert.True(data.IsHaveTower(2));
        // Unowned hero 2 becomes owned and keeps its 3 shards.
        Assert.Equal(3, data.GetTower(2).ChipNumber_);
        Assert.Equal(new[] { 1, 2 }, data.HaveTowerList_);
        Assert.Equal(4, data.GetTower(3).ChipNumber_);
        // Both grants of goods 101 add into one entry: 2 + 3 = 5.
        Assert.Equal(5, data.GetCrystalData().Single().Number);
    }

    [Fact]
    public void MessengerReachesTheListenersAddedWhenItBroadcasts()
    {
        List<string> heard = new List<string>();
        Action<int> first = n => heard.Add("first " + n);
        Action<int> second = null;
        // This listener removes itself while a broadcast is running. Later broadcasts skip it, and
        // the current one still completes.
        second = n => { heard.Add("second " + n); Messenger.RemoveListener(second, ESystemEventType.EN_ORDER_SUCCE_LimitPay); };
        Messenger.AddListener(first, ESystemEventType.EN_ORDER_SUCCE_LimitPay, EUIEventType.EN_UI_SHOP_SHOPPAYSHOW);
        Messenger.AddListener(second, ESystemEventType.EN_ORDER_SUCCE_LimitPay);

        Messenger.Broadcast(ESystemEventType.EN_ORDER_SUCCE_LimitPay, 1);
        Messenger.Broadcast(ESystemEventType.EN_ORDER_SUCCE_LimitPay, 2);
        Messenger.RemoveListener(first, ESystemEventType.EN_ORDER_SUCCE_LimitPay);
        Messenger.Broadcast(ESystemEventType.EN_ORDER_SUCCE_LimitPay, 3);
        Messenger.Broadcast(EUIEventType.EN_UI_SHOP_SHOPPAYSHOW, 4);
        Messenger.RemoveListener(first, EUIEventType.EN_UI_SHOP_SHOPPAYSHOW);

        // Removing first from one event leaves it on the other, so only "first 4" follows
        // broadcast 2.
        Assert.Equal(new[] { "first 1", "second 1", "first 2", "first 4" }, heard);
    }

    [Theory]
    [InlineData("CancelButton", 0)]
    [InlineData("ConfirmButton", 1)]
    public void DialogButtonsHandTheirIndexAndClose(string button, int index)
    {
        Start("");
        List<int> pressed = new List<int>();
        CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(Scene.UIRoot.transform, EDialogType.EN_DIALOG_TYPE_TIPS);
        dialog.ShowDialog("内容", "提示");
        // The handler is still used when set after ShowDialog.
        dialog.delegate_ = pressed.Add;
        // A click on the body of a dialog with buttons neither closes it nor calls the handler.
        Click("SimpleDialog");
        Click("SimpleDialog/" + button);
        Assert.Equal(new[] { index }, pressed);
        Assert.Null(Find("SimpleDialog"));
        Assert.NotNull(dialog);

        dialog = CDialogManager.Instance().CreateNormalDialog(Scene.UIRoot.transform, EDialogType.EN_DIALOG_TYPE_ERROR);
        dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_NO_BUTTON);
        // Without buttons, a click on the body closes the dialog and never calls the handler.
        dialog.DestoryOnClick(true);
        Click("SimpleDialog");
        // Destroyed Unity objects compare equal to null only through ==.
        Assert.True(dialog == null);
        Assert.Single(pressed);
    }

    [Fact]
    public void GameLogsStayWithoutAServerAndGoWhenItAccepts()
    {
        string save = Start(Hero(2, false, 25));
        string url = CGlobleConfig.GameServerUrl;
        int port = FreePort();
        try
        {
            // Nothing listens on this port yet, so the log cannot be sent and stays queued.
            CGlobleConfig.GameServerUrl = "http://127.0.0.1:" + port + "/";
            Click("200002", "CompoundButton");
            Assert.Single(CGameData.Instance().GetWriteGameLogMgr().Logs_);

            // The restart reloads the queued log from the save folder.
            Scene.Start(save);
            Assert.Single(CGameData.Instance().GetWriteGameLogMgr().Logs_);
            List<KeyValuePair<string, byte[]>> received = new List<KeyValuePair<string, byte[]>>();
            using (System.Net.HttpListener server = Server(port, received))
            {
                // The send must finish before using disposes the server. The asserts below rely on
                // that.
                CNetWorkDataManager.Instance().SendGameLog();
            }
            Assert.Empty(CGameData.Instance().GetWriteGameLogMgr().Logs_);
            Assert.Equal("[\n]", SavedFile(save, "GameLog.json").Trim());
            Assert.Equal("/ResourceChangeReq", received.Single().Key);
            ResourceChangeReq req = Serializer.Deserialize<ResourceChangeReq>(new MemoryStream(received.Single().Value));
            Assert.Equal("10", req.reason);
            Assert.Equal("[{\"item_id\":402,\"item_num\":20}]", req.cost_item);
            Assert.Equal("2_1", req.get_hero);
            Assert.Equal("tester", req.account_id);
        }
        finally
        {
            // The URL is static, so it is restored for the tests that follow.
            CGlobleConfig.GameServerUrl = url;
        }
    }
}
