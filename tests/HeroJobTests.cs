using System;
using System.IO;
using Rztz;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The gallery and hero jobs, played through the example's scene.</summary>
public class HeroJobTests
{
    const string Info = "EN_UIWID_HEROPREVIEW_PANEL/HeroInfoPanel/";

    [Fact]
    public void GalleryDrawsACardPerHeroSortedByStateAndCloses()
    {
        // Hero 1 is owned with 12 shards and can advance. Hero 2 is unowned with 25 shards and can
        // be compounded. Hero 3 holds 9 shards and is still collecting. Hero 6 is owned at star 2.
        Start(Hero(1, true, 12) + "," + Hero(2, false, 25) + "," + Hero(3, false, 9) + "," + Hero(6, true, 3, 2));

        // Cards are ordered by name. A name is the state digit, then for collecting heroes the
        // percent still missing in three digits, then the hero id in two. Hero 3 at 9 of 30 shards
        // is 4, 070, 03. Heroes absent from the save still get a card, under digit 5.
        Assert.Equal(new[] { "100001", "200002", "300006", "407003", "500005", "500007", "500025" }, Cards());
        Assert.NotNull(Find("100001/Bg_Guang"));
        Assert.Equal(Color.black, Find("200002/Head").GetComponent<UISprite>().color);
        // 9 of the 30 shards hero 3 needs gives a fill of 0.3.
        Assert.Equal(0.3f, Find("407003/Progress").GetComponent<UISprite>().fillAmount, 3);
        Assert.Null(Find("407003/Bg_Guang"));
        Assert.Equal("黄忠", Text("300006/TowerName"));
        Assert.NotNull(Find("300006/StarGrid/Star2"));
        Assert.Null(Find("300006/StarGrid/Star3"));
        Assert.Equal("texture_common_figure_4", Sprite("500005/Bg"));

        Click("EN_UIWID_HEROPREVIEW_PANEL/CloseButton");
        Assert.Null(Find("EN_UIWID_HEROPREVIEW_PANEL"));
    }

    [Fact]
    public void CardClickOpensTheDetailAndOwnedHeroesSpeak()
    {
        Start(Hero(1, true, 12) + "," + Hero(2, false, 25));

        // Hero 3 is not in this save, so its card opens no detail.
        Click("500003");
        Assert.Null(Find("HeroInfoPanel"));
        Click("200002");
        Assert.Equal("诸葛亮", Text(Info + "HeroName"));
        // Opening an unowned hero plays no voice.
        Assert.Empty(AudioSource.Played);
        // The detail is closed before the next card is clicked.
        Click(Info + "CloseButton", "100001");
        Assert.Equal("赵云", Text(Info + "HeroName"));
        Assert.Equal(new[] { "Audio/select_01" }, AudioSource.Played);
    }

    [Theory]
    [InlineData(NetworkReachability.ReachableViaLocalAreaNetwork, null)]
    [InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, "手机流量")]
    [InlineData(NetworkReachability.NotReachable, "需要连接网络")]
    public void PackHeroAsksToDownloadThePackThenOpens(NetworkReachability network, string warning)
    {
        string save = Start(Hero(5, false, 10), 100, false, network);

        Click("406705");
        Assert.Contains("英雄资源包", Text("SimpleDialog/Content"));
        Click("ConfirmButton");
        // Only a network other than the local one asks a second time before downloading.
        if (warning != null)
        {
            Assert.Contains(warning, Text("SimpleDialog/Content"));
            Click("ConfirmButton");
        }

        Assert.True(CGameData.Instance().IsDownLoadTower);
        // Free diamonds go from 100 to 400 once the pack is in.
        Assert.Equal(400, CGameData.Instance().FreeDiamond_);
        Assert.True(File.Exists(Path.Combine(save, "tower_05")));
        Assert.Contains("\"IsDownLoadTower\" : true", SavedFile(save, "PlayerData.json"));
        Click("406705");
        Assert.Equal("孙尚香", Text(Info + "HeroName"));
        Assert.Equal(1, Find(Info + "ModelShow").transform.childCount);
    }

    [Fact]
    public void DetailShowsTheModelThatSpinsPlaysItsSkillAndIsFreedOnClose()
    {
        Start(Hero(1, true, 3, 3));
        Click("300001");
        Assert.Equal("+ 10", Text(Info + "StarAttackValue"));
        Assert.Equal(0.1f, Find(Info + "DebrisInfo/DebrisAmount").GetComponent<UISprite>().fillAmount, 3);
        Animation model = Find("tower_01_skin3(Clone)/Model").GetComponent<Animation>();
        Assert.True(model.IsPlaying("idle"));

        // A drag of 60 turns the model by −30°, which is half a degree per unit in the opposite
        // sign.
        Scene.Run("drag " + Info + "ModelShow 60");
        Quaternion turn = Find("tower_01_skin3(Clone)").transform.localRotation;
        // For a turn about y alone, 2·atan2(y, w) is the yaw in radians.
        Assert.Equal(-30.0, 2 * Math.Atan2(turn.y, turn.w) * 180 / Math.PI, 3);

        Click(Info + "ModelShow");
        Assert.True(model.IsPlaying("skill1"));
        Assert.Contains("Audio/skill_01", AudioSource.Played);
        // After 30 frames the skill clip has given way to idle again.
        Scene.Run("frames 30");
        Assert.True(model.IsPlaying("idle"));

        Click(Info + "CloseButton");
        Assert.Null(Find("HeroInfoPanel"));
        // Unity's == reports a destroyed object as null while the C# reference is not null, so
        // Assert.Null cannot see the model was freed.
        Assert.True(model == null);
    }

    [Fact]
    public void CompoundSpendsShardsGivesTheHeroAndResortsAfterTheReward()
    {
        string save = Start(Hero(2, false, 25));
        // Compounding takes 20 of the 25 shards, leaving 5.
        Click("200002", Info + "DebrisInfo/CompoundButton");

        CTowerData hero = CGameData.Instance().GetTower(2);
        Assert.True(hero.IsHave_);
        Assert.Equal(5, hero.ChipNumber_);
        Assert.Equal("诸葛亮", Text("EN_UIWID_GOODS_PANEL/Name"));
        // The model stays hidden while the reward panel is open and appears once it closes.
        Assert.Null(Find("tower_02_skin3(Clone)"));
        // This matches the save writer's exact line break and indentation.
        Assert.Contains("\"HaveTowerList_\" : [\n        2", SavedFile(save, "PlayerData.json"));
        Assert.Contains("ResourceChangeReq", SavedFile(save, "GameLog.json"));

        Click("EN_UIWID_GOODS_PANEL/CloseButton");
        Assert.NotNull(Find("tower_02_skin3(Clone)"));
        // Hero 2 is now owned, so its card leads with the possessed digit 3.
        Assert.Equal("300002", Cards()[0]);
    }

    [Fact]
    public void AdvanceRaisesTheStarAndShowsTheAdvancePanel()
    {
        string save = Start(Hero(1, true, 12));
        // Advancing from star 1 costs 10 of the 12 shards. That leaves 2 of the 20 that star 2
        // needs.
        Click("100001", Info + "DebrisInfo/AdvancedButton");

        Assert.Equal("1星", Text("AdvancedPanel/FromStar"));
        Assert.Equal("2星", Text("AdvancedPanel/ToStar"));
        Assert.Equal("2/20", Text(Info + "DebrisInfo/DebrisValue"));
        Assert.Contains("\"TowerStar\"    : 2", SavedFile(save, "PlayerData.json"));
        Assert.Contains("EvolutionLog", SavedFile(save, "GameLog.json"));

        Click("AdvancedPanel/CloseButton");
        Assert.NotNull(Find("tower_01_skin3(Clone)"));
        // With 2 of 20 shards hero 1 can no longer advance, so it sorts as possessed.
        Assert.Equal("300001", Cards()[0]);
    }

    [Fact]
    public void BuyingMissingShardsSpendsDiamondsThenCompounds()
    {
        string save = Start(Hero(3, false, 9), 3000);
        Click("407003", Info + "DebrisInfo/CompoundButton");
        // Hero 3 needs 30 shards and holds 9. 21 are bought at 100 diamonds each, so 3000 − 2100 =
        // 900 remain.
        Assert.Equal("是否花费2100钻石立即补充21个碎片?", Text("SimpleDialog/Content"));
        Click("ConfirmButton");

        Assert.Equal(900, CGameData.Instance().FreeDiamond_);
        Assert.True(CGameData.Instance().IsHaveTower(3));
        Assert.Equal("关羽", Text("EN_UIWID_GOODS_PANEL/Name"));
        Assert.Contains("PointReq", SavedFile(save, "GameLog.json"));
    }

    [Fact]
    public void BuyingShardsWithoutDiamondsOffersTheRechargePage()
    {
        Start(Hero(1, true, 2));
        // Hero 1 at 2 shards lacks 8 for the next star. With no diamonds, the purchase becomes a
        // recharge offer.
        Click("300001", Info + "DebrisInfo/AdvancedButton", "ConfirmButton");
        Assert.Equal("钻石不足，是否充值", Text("SimpleDialog/Content"));
        Click("ConfirmButton");

        Assert.NotNull(Find("EN_UIWID_SHOP_PANEL/PayPage"));
        Assert.Null(Find("EN_UIWID_SHOP_PANEL/LimitPage"));
        Assert.Equal(0f, Scene.LookCamera.depth);
        // Shards are untouched when the purchase is not made.
        Assert.Equal(2, CGameData.Instance().GetTower(1).ChipNumber_);
    }

    [Fact]
    public void AnUnownedHeroKeepsItsModelHiddenAfterAShopReward()
    {
        Start(Hero(3, false, 9), 100);
        // 100 diamonds cannot pay 2100, so the second confirm accepts the recharge offer and lands
        // in the shop.
        Click("407003", Info + "DebrisInfo/CompoundButton", "ConfirmButton", "ConfirmButton");
        Click("LimitTab", "LimitItem3/PanicButton", "EN_UIWID_GOODS_PANEL/CloseButton");

        Assert.Null(Find("tower_03_skin3(Clone)"));
        Assert.NotNull(Find(Info + "HeroModel"));
    }
}
