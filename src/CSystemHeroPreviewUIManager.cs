/*
 * Builds the hero preview window. On enable it refreshes the shared hero list, spawns one item per
 * hero under the grid, then names, initialises and repositions the items by state. A show-info
 * message reveals the detail panel. A goods-info-over message re-runs the state pass on the
 * existing items. The close button plays the closing tween, and the tween-end callback asks the
 * window manager to close the window.
 */
using UnityEngine;
using System.Collections.Generic;
using Rztz;

public class CSystemHeroPreviewUIManager : CBaseWindow
{
    public GameObject CloseButton;
    public UIPanel HeroListPanel;
    public UIPanel HeroInfoPanel;
    public UIGrid HeroListGrid;
    public GameObject HeroItem;

    SpringPanel SpringPanelTop;

    /// <summary>
    /// Maps each hero data object, by reference, to the item spawned for it.
    /// </summary>
    Dictionary<CTowerData, CSystemHeroItem> HeroItemList_ = new Dictionary<CTowerData, CSystemHeroItem>();
    void OnEnable()
    {
        Messenger.AddListener(OnShowHeroInfo, EUIEventType.EN_UI_HEROPREVIEW_SHOWINFO);
        Messenger.AddListener(OnUpdateHeroInfo, EUIEventType.EN_UI_GOODSINFO_OVER);
        UIEventListener.Get(CloseButton).onClick += OnButtonClickCallBack;

        // Reuses a SpringPanel already on the list panel, or adds one.
        SpringPanelTop = HeroListPanel.GetComponent<SpringPanel>();
        if (SpringPanelTop == null)
        {
            SpringPanelTop = HeroListPanel.gameObject.AddComponent<SpringPanel>();
        }
        // The order matters here. The data manager's list must be refreshed before items are
        // spawned, and items must exist before InitHeroItem can name and fill them.
        CSystemHeroPreviewDataManager.Instance().InitData();
        InitHeroData();
        InitHeroItem();

        AnimationStart(false);
    }

    void OnDisable()
    {
        Messenger.RemoveListener(OnShowHeroInfo, EUIEventType.EN_UI_HEROPREVIEW_SHOWINFO);
        Messenger.RemoveListener(OnUpdateHeroInfo, EUIEventType.EN_UI_GOODSINFO_OVER);
        UIEventListener.Get(CloseButton).onClick -= OnButtonClickCallBack;
    }

    // Use this for initialization
    void Start ()
    {
        // Stacks the panels: the list sits one depth above this window, and the info panel sits
        // above the list, so details draw on top.
        HeroListPanel.depth = this.gameObject.GetComponent<UIPanel>().depth + 1;
        HeroInfoPanel.depth = HeroListPanel.depth + 1;
    }

    void OnButtonClickCallBack(GameObject obj)
    {
        if (obj == CloseButton)
        {
            TweenEnd();
        } 
    }

    public override void OnTweenEndCallBack()
    {
        base.OnTweenEndCallBack();
        CUIWindowManager.Instance().CloseWindow(EUIWindowID.EN_UIWID_HEROPREVIEW_PANEL, true);
    }

    void InitHeroData()
    {
        List<CTowerData> allHeroList = CSystemHeroPreviewDataManager.Instance().HeroList;
        if (allHeroList != null)
        {
            for (int i = 0; i < allHeroList.Count; i++)
            {
                GameObject heroObj = Instantiate(HeroItem) as GameObject;
                heroObj.transform.parent = HeroListGrid.transform;
                heroObj.transform.localScale = Vector3.one;
                heroObj.transform.localPosition = Vector3.zero;
                heroObj.SetActive(true);
                CSystemHeroItem item = heroObj.GetComponent<CSystemHeroItem>();
                if (item != null)
                {
                    // A spawned object without CSystemHeroItem stays in the grid but is not
                    // tracked. Dictionary.Add throws if the same hero object appears twice.
                    HeroItemList_.Add(allHeroList[i], item);
                }
            }
        }
    }

    public void InitHeroItem()
    {
        // 根据状态对Item进行整理
        foreach (var item in HeroItemList_)
        {
            HeroPreviewState heroState = CSystemHeroPreviewDataManager.Instance().GetHeroState(item.Key);
            int progress = 0;
            if (heroState == HeroPreviewState.Collect)
            {
                // In the Collect state, NeedChipNum_ is above ChipNumber_, which is above zero, so
                // there is no division by zero. For example, 3 of 10 chips gives 30 percent and a
                // progress of 70. Heroes closer to completion get a smaller number.
                float percent = (item.Key.ChipNumber_ * 1.0f / item.Key.NeedChipNum_ * 100);
                if (percent > 100)
                {
                    percent = 100;
                }
                progress = 100 - (int)percent;
            }

            // The name is the state's integer value, then progress padded to three digits, then
            // templeteID padded to two. For example, progress 70 and id 5 give a name ending in
            // 07005. The names compare as strings, so the state comes first, then progress, then
            // id.
            if (item.Value != null)
            {
                // 为所有Icon进行排序
                item.Value.gameObject.name = ((int)heroState).ToString() + progress.ToString().PadLeft(3, '0') + item.Key.templeteID.ToString().PadLeft(2, '0');
                item.Value.InitData(item.Key, heroState);
            }
        }

        HeroListGrid.Reposition();

        // During the newbie guide, the first grid child after Reposition becomes the guide target,
        // but only when that hero is in the Compose state.
        if (!CGameData.Instance().GetNewbieGuideProgress().IsOverNewbieGuide)
        {
            UIGrid grid = HeroListGrid.GetComponent<UIGrid>();
            if (grid != null)
            {
                Transform tr = grid.GetChild(0);
                if (tr != null)
                {
                    CSystemHeroItem item = tr.gameObject.GetComponent<CSystemHeroItem>();
                    if (item != null && item.HeroState_ == HeroPreviewState.Compose)
                    {
                        CUIWindowManager.Instance().AddGuideObj("heropreview_100008", item.gameObject);
                    }
                }
            }
        }

    }

    void OnShowHeroInfo()
    {
        HeroInfoPanel.gameObject.SetActive(true);
    }
    
    void OnUpdateHeroInfo()
    {
        // Chip counts may have changed, so items are reclassified and renamed. No items are added
        // or removed.
        InitHeroItem();
    }
}
