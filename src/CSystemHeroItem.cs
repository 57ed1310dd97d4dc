/*
 * Drives one hero tile in the hero list: InitData sets its look from a hero and its preview state,
 * and a click hands that hero to the detail window. Owned states show portrait, name and stars;
 * unowned states show a black-tinted portrait with fragment progress; UnKnown shows only an empty
 * frame. A click stores the hero through SetSelectHero, which CSystemHeroInfoUIManager.InitData
 * reads back, and broadcasts the show-info event, unless the hero's resources must be downloaded
 * first, in which case a chain of dialogs leads to the download panel.
 */
using Calratec;
using System;
using UnityEngine;
using Rztz;
using System.Collections.Generic;

//********************************************************
//		文件名			:CSystemHeroItem.cs
//		功能			:UI英雄对象类脚本
//		创建时间		:2015-11-05
//		最后修改时间	:2015-11-05
//********************************************************

public class CSystemHeroItem : MonoBehaviour
{

    public UISprite Bg;                         //背景
    public UISprite Head;                       //英雄头像

    public UISprite Progress;                   //进度条
    public UILabel TowerName;                   //英雄名称
    public List<GameObject> StarList;           //星星容器
    public UIGrid StarGrid;                     //星星容器网格布局

    public GameObject Bg_Guang;
    private CTowerData HeroData_;               //英雄对象
    /// <summary>
    /// Set by InitData; OnButtonClickCallBack ignores clicks while it holds the enum default or
    /// UnKnown.
    /// </summary>
    public HeroPreviewState HeroState_;         //展示英雄状态


    private void OnEnable()
    {
        // Clicks and newbie-guide callbacks share one handler; every tile hears the guide
        // broadcast, but only the tile whose own GameObject is passed acts on it.
        UIEventListener.Get(gameObject).onClick += OnButtonClickCallBack;
        Messenger.AddListener<GameObject>(OnButtonClickCallBack, EUIEventType.EN_UI_NEWBIEGUIDE_CALLBACK);
    }

    private void OnDisable()
    {
        UIEventListener.Get(gameObject).onClick -= OnButtonClickCallBack;
        Messenger.RemoveListener<GameObject>(OnButtonClickCallBack, EUIEventType.EN_UI_NEWBIEGUIDE_CALLBACK);
    }

    /// <summary>
    /// 初始化英雄状态
    /// </summary>
    /// <param name="data"></param>
    /// <param name="State"></param>
    public void InitData(CTowerData data, HeroPreviewState State)
    {
        HeroData_ = data;
        HeroState_ = State;


        // Advanced differs from Possess only by the glow background, and Compose differs from
        // Collect the same way.
        if ((State == HeroPreviewState.Possess) ||
            (State == HeroPreviewState.Advanced))
        {
            //背景可见
            Bg.spriteName = "texture_common_figure_1";
            //英雄头像可见
            Head.spriteName = "texture_goods_" + HeroData_.templeteID + "_0";
            Head.color = Color.white;
            Head.MakePixelPerfect();
            Head.gameObject.SetActive(true);
            //进度条可见进度
            Progress.gameObject.SetActive(false);
            //显示名称
            TowerName.gameObject.SetActive(true);
            TowerName.text = HeroData_.GetTemplete().StrName_;


            //星星可见数量
            for (int i = 0; i < StarList.Count; i++)
            {
                // With TowerStar 2, the first two star objects show and the rest hide before the
                // grid repositions.
                if (i < HeroData_.TowerStar)
                {
                    StarList[i].SetActive(true);
                }
                else
                {
                    StarList[i].SetActive(false);
                }
            }
            StarGrid.gameObject.SetActive(true);
            StarGrid.Reposition();

            if (State == HeroPreviewState.Advanced) Bg_Guang.SetActive(true);
            else Bg_Guang.SetActive(false);
        }
        else if ((State == HeroPreviewState.Compose) ||
                (State == HeroPreviewState.Collect))
        {
            //背景可见
            Bg.spriteName = "texture_common_figure_1";
            //英雄头像可见
            Head.spriteName = "texture_goods_" + HeroData_.templeteID + "_0";
            // Unowned heroes draw the same portrait tinted black; MakePixelPerfect resizes it to
            // the sprite's native size.
            Head.color = Color.black;
            Head.MakePixelPerfect();
            Head.gameObject.SetActive(true);
            //进度条可见进度
            Progress.gameObject.SetActive(true);
            // Progress is the fragment ratio: 12 of 30 fills 0.4.
            Progress.fillAmount = (float)HeroData_.ChipNumber_ / HeroData_.NeedChipNum_;
            //星星不可见
            TowerName.gameObject.SetActive(false);
            StarGrid.gameObject.SetActive(false);

            if (State == HeroPreviewState.Compose) Bg_Guang.SetActive(true);
            else Bg_Guang.SetActive(false);
        }
        else if (State == HeroPreviewState.UnKnown)
        {
            //背景可见
            Bg.spriteName = "texture_common_figure_4";
            //英雄头像不可见
            Head.gameObject.SetActive(false);
            //进度条不可见进度
            Progress.gameObject.SetActive(false);
            //星星不可见
            TowerName.gameObject.SetActive(false);
            StarGrid.gameObject.SetActive(false);

            Bg_Guang.SetActive(false);
        }

    }

    /// <summary>
    /// 按钮点击委托函数
    /// </summary>
    /// <param name="obj"></param>
    private void OnButtonClickCallBack(GameObject obj)
    {
        if (obj == gameObject)
        {
            // Tiles that were never initialised, or are shown as UnKnown, do nothing on click.
            if ((HeroState_ == default(HeroPreviewState)) ||
                (HeroState_ == HeroPreviewState.UnKnown)) return;



            // When IsDownLoadTower is false, heroes in the ID set that CSystemHeroInfoUIManager
            // downloads with true (IDs above 4 except 6, 8, 14, 16, 19 and 20) open the download
            // prompt instead of the detail view.
            if ((CGameData.Instance().IsDownLoadTower == false)&&(HeroData_.GetTemplete().ID_ > 4)&&(HeroData_.GetTemplete().ID_ != 6)&&
            (HeroData_.GetTemplete().ID_ != 8)&&(HeroData_.GetTemplete().ID_ != 19)&&
            (HeroData_.GetTemplete().ID_ != 20)&&(HeroData_.GetTemplete().ID_ != 14)&&
			    (HeroData_.GetTemplete().ID_ != 16))
            {
                CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
                         EDialogType.EN_DIALOG_TYPE_ERROR);

                dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
                dialog.ShowDialog("需要下载[FF0000]英雄资源包[FFFFFF]才可体验更多内容，下载完成后将赠送300钻石，是否立即下载？", "提示");
                dialog.delegate_ = OnDialogDownloadResourceHandleEvent;
            }
            else
            {
                if ((HeroState_ == HeroPreviewState.Advanced) ||
                   (HeroState_ == HeroPreviewState.Possess))
                {
                    // Only owned heroes play their selection voice.
                    CAudioManager.Instance().PlayVioce(HeroData_.GetTemplete().SelectVoice_);
                }

                // The selection must be stored before the broadcast, since the detail window's
                // InitData reads it through GetSelectHero.
                CSystemHeroPreviewDataManager.Instance().SetSelectHero(HeroData_);
                Messenger.Broadcast(EUIEventType.EN_UI_HEROPREVIEW_SHOWINFO);
            }
        }
    }


    /// <summary>
    /// 弹出下载英雄包委托事件
    /// </summary>
    /// <param name="index"></param>
    private void OnDialogDownloadResourceHandleEvent(int index)
    {
        // Index 1 confirms. NetWorkType 1 opens the download panel at once; 0 first shows the
        // prompt that WiFi is not connected; any other value shows the prompt that a network is
        // needed.
        if (index == 1)
        {
            if (CGlobleConfig.NetWorkType == 1)
            {
                CGlobleConfig.isDownloadOnePackage = true;

                CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other,
                         EUIWindowID.EN_UIWID_LATERDOWNLOAD_PANEL, 0);
            }
            else if (CGlobleConfig.NetWorkType == 0)
            {
                CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
                         EDialogType.EN_DIALOG_TYPE_ERROR);

                dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
                dialog.ShowDialog("当前未连接WiFi，继续下载会使用手机流量，是否继续？", "提示");
                dialog.delegate_ = OnChoseDownloadHandleEvent;
            }
            else
            {
                CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
                        EDialogType.EN_DIALOG_TYPE_ERROR);

                dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
                dialog.ShowDialog("需要连接网络才可以更新!", "提示");
                // Both prompts share OnChoseDownloadHandleEvent, so confirming either one opens
                // the download panel.
                dialog.delegate_ = OnChoseDownloadHandleEvent;
            }
        }
    }


    /// <summary>
    /// 选择连接WIFI委托事件
    /// </summary>
    /// <param name="index"></param>
    private void OnChoseDownloadHandleEvent(int index)
    {
        if (index == 1)
        {
            // Sets the same flag and opens the same panel as the direct path in
            // OnDialogDownloadResourceHandleEvent.
            CGlobleConfig.isDownloadOnePackage = true;

            CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other,
                     EUIWindowID.EN_UIWID_LATERDOWNLOAD_PANEL, 0);
        }
    }
}
