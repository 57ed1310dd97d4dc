/*
 * Keeps the hero list for the preview screen and the hero picked for details, and maps one hero's
 * ownership, star level and chip counts to a preview state. InitData must run before HeroList
 * holds game data. After it runs, HeroList is the same list object as CGameData's TowerList_, not
 * a copy.
 */
using UnityEngine;
using System.Collections.Generic;
using Rztz;

public class CSystemHeroPreviewDataManager : ISingleton<CSystemHeroPreviewDataManager>
{
    // 武将卡牌展示的数据
    public List<CTowerData> HeroList = new List<CTowerData>();

    // 选中显示详情的武将
    CTowerData SelectHero = new CTowerData();

    public void InitData()
    {
        HeroList = CGameData.Instance().TowerList_;
    }

    public void SetSelectHero(CTowerData data)
    {
        SelectHero = data;
    }

    public CTowerData GetSelectHero()
    {
        return SelectHero;
    }

    public HeroPreviewState GetHeroState(CTowerData heroData)
    {
        HeroPreviewState state = HeroPreviewState.None;
        if (heroData.IsHave_)
        {
            // An owned hero below 5 stars is Advanced once its chips reach the debris cap for its
            // current star. Any other owned hero is Possess.
            if (heroData.TowerStar < 5 && heroData.ChipNumber_ >= CGlobleConfig.GetHeroDebrisMax(heroData.TowerStar))
            {
                state = HeroPreviewState.Advanced;
            }
            else
            {
                state = HeroPreviewState.Possess;
            }
        }
        // 是否可以合成
        else if (heroData.ChipNumber_ > 0 &&heroData.ChipNumber_ >= heroData.NeedChipNum_)
        {
            state = HeroPreviewState.Compose;
        }
        // 碎片已收集
        else if (heroData.ChipNumber_ > 0 && heroData.ChipNumber_ < heroData.NeedChipNum_)
        {
            state = HeroPreviewState.Collect;
        }
        // 未收集
        else
        {
            // Not owned with zero chips ends here, even when NeedChipNum_ is zero.
            state = HeroPreviewState.UnKnown;
        }

        return state;
    }
}
