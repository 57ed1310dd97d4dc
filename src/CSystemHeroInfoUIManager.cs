/*
 * Shows the detail window for the hero selected in CSystemHeroPreviewDataManager, where fragments
 * can be combined into an unowned hero or spent to raise an owned hero's star. OnEnable fills the
 * view through InitData, then downloads the model; OnModelInit builds it and sets IsComplete, and
 * until then every click is dropped. The compound and advance buttons either go straight to
 * SetCompound or SetAdvanced, or first offer to buy the missing fragments, whose count
 * NeedDebrisNumber_ carries from the click to the dialog callback. Both paths save data, write
 * logs and rerun InitData; OnDisable unhooks events and releases the model.
 */
using UnityEngine;
using Rztz;
using System.Collections.Generic;
using Calratec;
using LitJson;

//********************************************************
//		文件名			:CSystemHeroInfoUIManager.cs
//		功能			:未开启英雄详情UI管理器类脚本
//		创建时间		:2015-11-05
//		最后修改时间	:2015-11-05
//********************************************************

public class CSystemHeroInfoUIManager : CBaseWindow
{
    public UIPanel AdvancedPanel;           //英雄预览界面
    public GameObject ModelShow;            //英雄模型展示区域
    public GameObject CloseButton;          //关闭按钮
    public GameObject AdvancedButton;       //进阶按钮
    public GameObject CompoundButton;       //合成按钮

    public UILabel HeroName;                //英雄名称
    public UISprite HeroFE;                 //英雄属性
    public UIGrid HeroStarGrid;             //英雄星级网格布局
    public List<GameObject> HeroStarList;   //英雄星级图片列表
    public UISprite HeroModel;              //英雄图鉴展示
    public UILabel AttackDesc;              //攻击描述
    public UILabel SkillName;               //技能名称
    public UILabel SkillDesc;               //技能描述
    public UILabel StarAttackDesc1;         //升星属性描述1
    public UILabel StarAttackDesc2;         //升星属性描述2
    public UILabel StarAttackValue;         //升星属性值
    public UILabel StarSkillDesc1;          //升星技能描述1
    public UILabel StarSkillDesc2;          //升星技能描述2
    public UILabel StarSkillValue;          //升星技能值
    public GameObject UnDebrisInfo;         //达到上限进阶UI信息
    public GameObject DebrisInfo;           //还处于碎片收集状态UI信息
    public UISprite DebrisAmount;           //碎片数量图片
    public UILabel DebrisValue;             //碎片数量文本


    //特效物件挂载对象
    public GameObject EffectGuang;          //特效物件光

    //数据类型相关实例
    private CTowerData HeroData_;           //英雄数据
    /// <summary>
    /// Chooses the layout in InitData and OnModelInit: Advanced and Possess show stars, the model
    /// and the advance button, while Compose and Collect show the illustration sprite and the
    /// compound button and keep the model hidden.
    /// </summary>
    private HeroPreviewState HeroState_;    //英雄预览界面状态

    //模型相关实例
    private UnityEngine.Object ModelPrefab; //模型预制
    /// <summary>
    /// Created by OnModelInit; SetCompound and SetAdvanced do nothing while it is null, and
    /// ReleaseAssets destroys it.
    /// </summary>
    private GameObject ModelObj;            //模型对象
    /// <summary>
    /// Taken from the model's child named Model; Update and OnPlay act only when it is not null.
    /// </summary>
    private UnityEngine.Animation Animation_;//英雄动画对象

    /// <summary>
    /// False from OnEnable until OnModelInit runs, whether the download worked or not;
    /// OnButtonClickCallBack ignores clicks while it is false.
    /// </summary>
    private bool IsComplete;                //是否完成资源加载

    /// <summary>
    /// Set in OnButtonClickCallBack just before a purchase dialog opens and read later by the
    /// dialog callbacks, which price it at 100 diamonds per fragment.
    /// </summary>
    private int NeedDebrisNumber_;          //需要碎片

    /// <summary>
    /// 每当该对象被下一次加载时执行该函数
    /// </summary>
    private void OnEnable()
    {
        // The goods-info-over event is answered by OnUpdateHeroInfo, which re-shows the model that
        // SetCompound and SetAdvanced hide.
        Messenger.AddListener(OnUpdateHeroInfo, EUIEventType.EN_UI_GOODSINFO_OVER);
        // Newbie-guide callbacks carry a GameObject and go through the same click handler, so a
        // guided tap on a button acts like a real click.
        Messenger.AddListener<GameObject>(OnButtonClickCallBack, EUIEventType.EN_UI_NEWBIEGUIDE_CALLBACK);

        // OnEnable runs on each activation and OnDisable removes these same handlers, so each
        // button holds one handler at a time instead of collecting duplicates.
        UIEventListener.Get(CloseButton).onClick += OnButtonClickCallBack;
        UIEventListener.Get(AdvancedButton).onClick += OnButtonClickCallBack;
        UIEventListener.Get(CompoundButton).onClick += OnButtonClickCallBack;
        UIEventListener.Get(ModelShow).onClick += OnButtonClickCallBack;
        UIEventListener.Get(ModelShow).onDrag += OnButtonDragCallBack;

        // Reset before the download so clicks wait for the new model; InitData must run first
        // because OnModelInit reads HeroData_ and HeroState_.
        IsComplete = false;
        InitData();
        AnimationStart(false);//动画移动

        // Template IDs above 4, except 6, 8, 14, 16, 19 and 20, pass true as the download's third
        // argument; all other IDs pass false. CSystemHeroItem.OnButtonClickCallBack tests the same
        // ID set, so both lists must change together.
        if ((HeroData_.GetTemplete().ID_ > 4)&&(HeroData_.GetTemplete().ID_ != 6)&&
            (HeroData_.GetTemplete().ID_ != 8)&&(HeroData_.GetTemplete().ID_ != 19)&&
            (HeroData_.GetTemplete().ID_ != 20)&&(HeroData_.GetTemplete().ID_ != 14) &&
            (HeroData_.GetTemplete().ID_ != 16))
        {
            CDownLoadResources.Instance().AssetBundleDownload(HeroData_.GetTemplete().PrefabName_, OnModelInit, true);
        }
        else
        {
            CDownLoadResources.Instance().AssetBundleDownload(HeroData_.GetTemplete().PrefabName_, OnModelInit,false);
        }
        if (CGameData.Instance().GetNewbieGuideProgress().IsOverNewbieGuide == false)
        {
            // While the newbie guide is unfinished, the compound button is registered under a
            // guide key so the guide can target it.
            CUIWindowManager.Instance().AddGuideObj("heropreview_Compound", CompoundButton);
        }
    }

    /// <summary>
    /// 每次关闭时发送事件
    /// </summary>
    private void OnDisable()
    {
        Messenger.RemoveListener(OnUpdateHeroInfo, EUIEventType.EN_UI_GOODSINFO_OVER);
        Messenger.RemoveListener<GameObject>(OnButtonClickCallBack, EUIEventType.EN_UI_NEWBIEGUIDE_CALLBACK);

        UIEventListener.Get(CloseButton).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(AdvancedButton).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(CompoundButton).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(ModelShow).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(ModelShow).onDrag -= OnButtonDragCallBack;

        // Destroys the model and its prefab so the next OnEnable loads them again for whichever
        // hero is selected then.
        ReleaseAssets();
    }

    private void Start()
    {
        // Puts the advance panel one depth above this window's panel so it draws in front when
        // SetAdvanced opens it.
        AdvancedPanel.depth = this.gameObject.GetComponent<UIPanel>().depth + 1;
    }


    private void Update()
    {
        // Every frame in which skill1 is not playing, idle is requested, which brings the model
        // back to its looping idle once the one-shot skill1 ends.
        if (Animation_ != null)
        {
            if (!Animation_.IsPlaying("skill1"))
            {
                OnPlay("idle");
            }
        }
    }


    /// <summary>
    /// 有关按钮点击委托相应
    /// </summary>
    /// <param name="obj"></param>
    private void OnButtonClickCallBack(GameObject obj)
    {
        // Drops clicks, guide callbacks included, until OnModelInit has run.
        if (!IsComplete) return;

        if (obj == CloseButton)
        {
            // Deactivating the window triggers OnDisable, which unhooks the handlers and releases
            // the model.
            this.gameObject.SetActive(false);
        }
        else if (obj == ModelShow)
        {
            // Tapping the model plays skill1 and its voice only for an owned hero with a loaded
            // model and animation; a tap during skill1 is ignored so the clip is not restarted.
            if (ModelObj != null && Animation_ != null && HeroData_.IsHave_)
            {
                if (Animation_.IsPlaying("skill1")) return;
                CAudioManager.Instance().PlayAudio(HeroData_.GetTemplete().SkillVoice_);
                OnPlay("skill1");
            }
        }
        else if (obj == CompoundButton)
        {
            // In the compound layout InitData sets the fill to ChipNumber_ / NeedChipNum_, so a
            // full bar means the two are equal.
            if (DebrisAmount.fillAmount == 1)
            {
                SetCompound();
            }
            else
            {
                // For example, NeedChipNum_ 30 and ChipNumber_ 18 give 12 missing fragments,
                // offered for 1200 diamonds.
                NeedDebrisNumber_ = HeroData_.NeedChipNum_ - HeroData_.ChipNumber_;
                CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
                   EDialogType.EN_DIALOG_TYPE_TIPS);
                dialog.ShowDialog("是否花费" + NeedDebrisNumber_ * 100 + "钻石立即补充" + NeedDebrisNumber_ + "个碎片?", "提示");
                dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
                dialog.DestoryOnClick(true);
                dialog.delegate_ = OnCompoundDialogClickHandleEvent;
            }
        }
        else if (obj == AdvancedButton)
        {
            // The advance threshold depends on the current star: GetHeroDebrisMax(TowerStar)
            // fragments are needed to reach the next one.
            if (HeroData_.ChipNumber_ >= CGlobleConfig.GetHeroDebrisMax(HeroData_.TowerStar))
            {
                SetAdvanced();
            }
            else
            {
                // With a threshold of 50 and 35 fragments held, 15 are missing and the price shown
                // is 1500 diamonds.
                NeedDebrisNumber_ = (CGlobleConfig.GetHeroDebrisMax(HeroData_.TowerStar) - HeroData_.ChipNumber_);
                CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
   EDialogType.EN_DIALOG_TYPE_TIPS);
                dialog.ShowDialog("是否花费" + NeedDebrisNumber_*100 + "钻石立即补充" + NeedDebrisNumber_ + "个碎片?", "提示");
                dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
                dialog.DestoryOnClick(true);
                dialog.delegate_ = OnAdvancedDialogClickHandleEvent;
            }
        }
    }


    /// <summary>
    /// 按钮拖拽委托函数
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="delta"></param>
    private void OnButtonDragCallBack(GameObject obj, Vector2 delta)
    {
        if (obj == ModelShow && ModelObj != null)
        {
            // Dragging turns the model about its local Y axis by half a degree per unit of
            // delta.x, in the opposite sense: delta.x of 20 turns it by -10 degrees.
            ModelObj.transform.localRotation = Quaternion.Euler(0f, -0.5f * delta.x, 0f) * ModelObj.transform.localRotation;
        }
    }

    /// <summary>
    /// 合成弹出框内点击事件句柄
    /// </summary>
    /// <param name="number"></param>
    private void OnCompoundDialogClickHandleEvent(int number)
    {
        // Button index 1 confirms; any other index closes with no effect. The balance is checked
        // before spending, and a short balance opens the recharge prompt instead.
        if (number == 1)
        {
            if (CSystemShopDataManager.Instance().CheckDiamond(NeedDebrisNumber_ * 100))
            {
                // The value returned by CoustDiamond and the full price minus that value are
                // logged as the two amounts of the diamond use log.
                int coust = CGameData.Instance().CoustDiamond(NeedDebrisNumber_ * 100);

                // The bought fragments are added through CGameData before SetCompound runs.
                CGameData.Instance().AddTowerChip(HeroData_.templeteID, NeedDebrisNumber_);


                CGameData.Instance().GetWriteGameLogMgr().CreateYuanBaoUseLog("BuyChip", NeedDebrisNumber_ * 100 - coust, coust);

                List<CSellGoods> Lyuanbao = new List<CSellGoods>();
                CSellGoods yuanbao = new CSellGoods();
                // Bought fragments are logged under template ID plus 400, the same ID that
                // SetCompound and SetAdvanced log for spent fragments.
                yuanbao.item_id = HeroData_.templeteID + 400;
                yuanbao.item_num = NeedDebrisNumber_;

                Lyuanbao.Add(yuanbao);

                CGameData.Instance().GetWriteGameLogMgr().CreateResourceChangeLog(
                    23,
                    string.Empty,
                    "[]",
                    0,
                    0,
                    JsonMapper.ToJson(Lyuanbao),
                    string.Empty);
                // Player data is written, then the logs saved and sent, before the compound step
                // runs.
                CGameDataConfig.Instance().WritePlayerData(CGameData.Instance());
                CGameData.Instance().SaveWriteGameLogData();
                CNetWorkDataManager.Instance().SendGameLog();

                SetCompound();
            }
            else
            {
                CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
                  EDialogType.EN_DIALOG_TYPE_TIPS);
                dialog.ShowDialog("钻石不足，是否充值", "提示");
                dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
                dialog.DestoryOnClick(true);
                dialog.delegate_ = OnShopDialogClickHandleEvent;
            }
        }
    }


    /// <summary>
    /// 进阶弹出框内点击事件句柄
    /// </summary>
    /// <param name="number"></param>
    private void OnAdvancedDialogClickHandleEvent(int number)
    {
        // Same purchase flow as the compound callback, ending in SetAdvanced instead of
        // SetCompound.
        if (number == 1)
        {
            if (CSystemShopDataManager.Instance().CheckDiamond(NeedDebrisNumber_ * 100))
            {
                int coust = CGameData.Instance().CoustDiamond(NeedDebrisNumber_ * 100);

                CGameData.Instance().AddTowerChip(HeroData_.templeteID, NeedDebrisNumber_);

                CGameData.Instance().GetWriteGameLogMgr().CreateYuanBaoUseLog("BuyChip", NeedDebrisNumber_ * 100 - coust, coust);

                List<CSellGoods> Lyuanbao = new List<CSellGoods>();
                CSellGoods yuanbao = new CSellGoods();
                yuanbao.item_id = HeroData_.templeteID + 400;
                yuanbao.item_num = NeedDebrisNumber_;

                Lyuanbao.Add(yuanbao);

                CGameData.Instance().GetWriteGameLogMgr().CreateResourceChangeLog(
                    23,
                    string.Empty,
                    "[]",
                    0,
                    0,
                    JsonMapper.ToJson(Lyuanbao),
                    string.Empty);
                CGameDataConfig.Instance().WritePlayerData(CGameData.Instance());
                CGameData.Instance().SaveWriteGameLogData();
                CNetWorkDataManager.Instance().SendGameLog();

                SetAdvanced();
            }
            else
            {
                CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
                  EDialogType.EN_DIALOG_TYPE_TIPS);
                dialog.ShowDialog("钻石不足，是否充值", "提示");
                dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
                dialog.DestoryOnClick(true);
                dialog.delegate_ = OnShopDialogClickHandleEvent;
            }
        }
    }


    /// <summary>
    /// 积分商城弹出框内容点击句柄
    /// </summary>
    /// <param name="number"></param>
    private void OnShopDialogClickHandleEvent(int number)
    {
        if (number == 1)
        {
            CSystemShopDataManager.Instance().EnterShop(2);
            CGlobleConfig.LookCamera.depth = 0;
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        // Reads the current selection on every call, so running InitData again after compound or
        // advance picks up the changed fragments, stars and state.
        HeroData_ = CSystemHeroPreviewDataManager.Instance().GetSelectHero();
        HeroState_ = CSystemHeroPreviewDataManager.Instance().GetHeroState(HeroData_);

        //显示模型
        HeroName.text = HeroData_.GetTemplete().StrName_;
        // The element sprite name ends in the attribute's integer value; a value of 2 gives
        // texture_common_FE_2.
        HeroFE.spriteName = "texture_common_FE_" + (int)(HeroData_.GetTemplete().Attribute_);

        if ((HeroState_ == HeroPreviewState.Advanced) ||
            (HeroState_ == HeroPreviewState.Possess))
        {
            HeroStarGrid.gameObject.SetActive(true);
            HeroModel.gameObject.SetActive(false);
            // Shows the first TowerStar stars: with 5 star objects and TowerStar 3, indices 0 to 2
            // show and 3 to 4 hide, then Reposition closes the gaps.
            for (int i = 0; i < HeroStarList.Count; i++)
            {
                if (i < HeroData_.TowerStar)
                {
                    HeroStarList[i].SetActive(true);
                }
                else
                {
                    HeroStarList[i].SetActive(false);
                }
            }
            HeroStarGrid.Reposition();
        }
        else if ((HeroState_ == HeroPreviewState.Compose) ||
                 (HeroState_ == HeroPreviewState.Collect))
        {
            HeroStarGrid.gameObject.SetActive(false);
            HeroModel.gameObject.SetActive(true);
            // Unowned heroes show an illustration sprite named by template ID instead of stars.
            HeroModel.spriteName = "texture_illustrated_tower_" + HeroData_.GetTemplete().ID_;
        }

        AttackDesc.text = "[FF000000]隐藏的文字[-]" + HeroData_.GetTemplete().TowerAttackData_.DetailDesc_;
        // Only the template's first skill is shown, so SkillList_ needs at least one entry.
        SkillName.text = HeroData_.GetTemplete().SkillList_[0].strName_ + "：";
        SkillDesc.text = "[FF000000]隐藏的文字[-]" + HeroData_.GetTemplete().SkillList_[0].strDesc_;
        StarAttackDesc1.text = "攻击" + HeroData_.GetTemplete().AttackDesc_1_;

        if (HeroData_.IsHave_)
        {
            // The bonus grows by one step per star above 1: AttackNumber_ 5 at TowerStar 3 shows
            // "+ 10"; a hero not owned shows "+ 0".
            StarAttackValue.text = "+ " + HeroData_.GetTemplete().AttackNumber_ * (HeroData_.TowerStar - 1);
        }
        else
        {
            StarAttackValue.text = "+ " + 0;
        }

        StarAttackDesc2.text = HeroData_.GetTemplete().AttackDesc_2_;

        // Template 25 gets the attack prefix on this row instead of the skill prefix.
        if (HeroData_.templeteID == 25)
        {
            StarSkillDesc1.text = "攻击" + HeroData_.GetTemplete().SkillDesc_1_;
        }
        else
        {
            StarSkillDesc1.text = "技能" + HeroData_.GetTemplete().SkillDesc_1_;
        }

        if (HeroData_.IsHave_)
        {
            StarSkillValue.text = "+ " + HeroData_.GetTemplete().SkillNumber_ * (HeroData_.TowerStar - 1);
        }
        else
        {
            StarSkillValue.text = "+ " + 0;
        }

        StarSkillDesc2.text = HeroData_.GetTemplete().SkillDesc_2_;

        // Below 5 stars the fragment progress and one action button are shown; at 5 or more the
        // maxed panel replaces the progress and neither button is changed here.
        if (HeroData_.TowerStar < 5)
        {
            UnDebrisInfo.SetActive(false);
            DebrisInfo.SetActive(true);

            if ((HeroState_ == HeroPreviewState.Advanced) ||
                (HeroState_ == HeroPreviewState.Possess))
            {
                AdvancedButton.SetActive(true);
                CompoundButton.SetActive(false);

                // The owned layout measures against the advance threshold: 35 fragments of 50 fill
                // 0.7 and read 35/50.
                DebrisAmount.fillAmount = ((float)HeroData_.ChipNumber_) / CGlobleConfig.GetHeroDebrisMax(HeroData_.TowerStar);
                DebrisValue.text = HeroData_.ChipNumber_ + "/" + CGlobleConfig.GetHeroDebrisMax(HeroData_.TowerStar);
            }
            else if ((HeroState_ == HeroPreviewState.Compose) ||
                     (HeroState_ == HeroPreviewState.Collect))
            {
                AdvancedButton.SetActive(false);
                CompoundButton.SetActive(true);

                // The unowned layout measures against NeedChipNum_, and the compound button's
                // full-bar test relies on this ratio.
                DebrisAmount.fillAmount = ((float)HeroData_.ChipNumber_) / HeroData_.NeedChipNum_;
                DebrisValue.text = HeroData_.ChipNumber_ + "/" + HeroData_.NeedChipNum_;
            }
        }
        else
        {
            UnDebrisInfo.SetActive(true);
            DebrisInfo.SetActive(false);
        }

        // The glow effect marks only the Advanced and Compose states.
        if ((HeroState_ == HeroPreviewState.Advanced) ||
            (HeroState_ == HeroPreviewState.Compose)) EffectGuang.SetActive(true);
        else EffectGuang.SetActive(false);
    }

    /// <summary>
    /// 模型资源下载委托事件
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="result"></param>
    private void OnModelInit(SAssetResult obj,EDownLoadResult result)
    {
		// On a failed download or an empty bundle nothing is built, yet IsComplete is still set
		// below, so clicks are accepted while ModelObj stays null.
		if(obj.AssetBundleObj != null && result == EDownLoadResult.OK)
		{
			// Loads the object named by SkinName_3_; Unload(false) then frees the bundle while
			// keeping the loaded prefab.
			ModelPrefab = obj.AssetBundleObj.Load(HeroData_.GetTemplete().SkinName_3_, typeof(GameObject));

			obj.AssetBundleObj.Unload(false);

			// The instance is parented under ModelShow and placed and scaled there, so the drag
			// rotation and tap target apply to it.
			ModelObj = Instantiate(ModelPrefab) as GameObject;

			//调整位置，大小等
			ModelObj.transform.parent = ModelShow.transform;
			ModelObj.transform.localPosition = new Vector3(-1080f, -770f, 0f);
			ModelObj.transform.localScale = Vector3.one * 500f;

			// Looks up the child named Model; idle starts only if that clip exists.
			Animation_ = ModelObj.transform.FindChild("Model").GetComponent<Animation>();
			if (Animation_ != null && Animation_["idle"] != null)
			{
				OnPlay("idle");
			}

			//给模型添加碰撞、拖拽
			ModelObj.AddComponent<SpinWithMouse>();
			// A capsule of radius 0.5 and height 1.8 along the Y axis (direction 1) gives the
			// model a collider to hit-test.
			CapsuleCollider ObjCollider = ModelObj.AddComponent<CapsuleCollider>();
			ObjCollider.radius = 0.5f;
			ObjCollider.height = 1.8f;
			ObjCollider.direction = 1;
			// Moves every descendant onto layer_look; the root keeps its own layer.
			SetObjSkillLayer(ModelObj.transform, LayerMask.NameToLayer("layer_look"));//设置自身层为可见层

			// Unowned states keep the model hidden behind the illustration; OnUpdateHeroInfo
			// re-shows it only for an owned hero.
			if ((HeroState_ == HeroPreviewState.Advanced) ||
				(HeroState_ == HeroPreviewState.Possess))
			{
				ModelObj.SetActive(true);
			}
			else if ((HeroState_ == HeroPreviewState.Compose) ||
					 (HeroState_ == HeroPreviewState.Collect))
			{
				ModelObj.SetActive(false);
			}
		
		}

        IsComplete = true;
    }


    /// <summary>
    /// 设置碎片合成
    /// </summary>
    private void SetCompound()
    {
        // Without a loaded model the whole step is skipped, deduction and logs included.
        if ((HeroData_ != null) && (ModelObj != null))
        {
			if (HeroData_.ChipNumber_ >= HeroData_.NeedChipNum_)
            {
                // Consumes the required fragments: 32 held with NeedChipNum_ 30 leaves 2.
                HeroData_.ChipNumber_ -= HeroData_.NeedChipNum_;
                CGameData.Instance().SetHaveTowerList();
			}

			// Hidden while the goods panel opened below is shown; OnUpdateHeroInfo shows it again
			// when the goods-info-over event arrives.
			ModelObj.SetActive(false);


            List<CSellGoods> Lchip = new List<CSellGoods>();
            CSellGoods chip = new CSellGoods();
            chip.item_id = 400 + HeroData_.templeteID;
            chip.item_num = HeroData_.NeedChipNum_;

            Lchip.Add(chip);

			List<CGoodsData> goodslist = new List<CGoodsData>();
            // The granted hero goes to the goods manager as one item with ID 300 plus template ID,
            // and the goods panel opened below shows that list.
            CGoodsData heroItem=CSystemGoodsInfoDataManager.Instance().GetGoodsData(300+HeroData_.templeteID,1);
			goodslist.Add(heroItem);
			CSystemGoodsInfoDataManager.Instance().SetGoodsList(goodslist);
			CSystemGoodsInfoDataManager.Instance().GetGoodsList();

            // Logs NeedChipNum_ fragments under ID 400 plus template ID, tagged with template ID
            // and current star, such as 7_1.
            CGameData.Instance().GetWriteGameLogMgr().CreateResourceChangeLog(
            10,
            string.Empty,
            JsonMapper.ToJson(Lchip),
            0,
            0,
            "[]",
            HeroData_.templeteID.ToString() + "_" + HeroData_.TowerStar);

			CGameDataConfig.Instance().WritePlayerData(CGameData.Instance());
            CGameData.Instance().SaveWriteGameLogData();
            CNetWorkDataManager.Instance().SendGameLog();

            CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other,
                      EUIWindowID.EN_UIWID_GOODS_PANEL, 0);

            // Refreshes labels, buttons and progress from the updated hero data.
            InitData();
        }
    }

   
    /// <summary>
    /// 设置进阶
    /// </summary>
    private void SetAdvanced()
    {
        // As in SetCompound, nothing happens without a loaded model.
        if ((HeroData_ != null) && (ModelObj != null))
        {
            if (HeroData_.ChipNumber_ >= CGlobleConfig.GetHeroDebrisMax(HeroData_.TowerStar))
            {
                // At a threshold of 50, holding 55 fragments leaves 5.
                HeroData_.ChipNumber_ -= CGlobleConfig.GetHeroDebrisMax(HeroData_.TowerStar);
            }

            ModelObj.SetActive(false);

            AdvancedPanel.gameObject.SetActive(true);
            // The advance panel receives the hero before AddStarLevel runs below.
            AdvancedPanel.gameObject.GetComponent<CSystemHeroAdvancedUIManager>().SetAdvancedInfo(HeroData_);

            List<CSellGoods> Lchip = new List<CSellGoods>();
            CSellGoods chip = new CSellGoods();
            chip.item_id = 400 + HeroData_.templeteID;
            // The logged amount is taken before the star rises, so it equals the threshold just
            // paid.
            chip.item_num = CGlobleConfig.GetHeroDebrisMax(HeroData_.TowerStar);

            Lchip.Add(chip);


            HeroData_.AddStarLevel(1);

            // Written after AddStarLevel, so the evolution log carries the new star value.
            CGameData.Instance().GetWriteGameLogMgr().CreateEvolutionLog(HeroData_.templeteID, 400 + HeroData_.templeteID, HeroData_.TowerStar);
            CGameData.Instance().GetWriteGameLogMgr().CreateResourceChangeLog(
                16,
                HeroData_.templeteID.ToString(),
                 JsonMapper.ToJson(Lchip),
                0,
                0,
                "[]",
                string.Empty);
            CGameDataConfig.Instance().WritePlayerData(CGameData.Instance());
            CGameData.Instance().SaveWriteGameLogData();
            CNetWorkDataManager.Instance().SendGameLog();

            InitData();
        }
    }

    /// <summary>
    /// 更新英雄信息
    /// </summary>
    private void OnUpdateHeroInfo()
    {
        // Only an owned hero's model comes back; an unowned hero keeps the illustration, as in OnModelInit.
        if (ModelObj != null && HeroData_.IsHave_)
        {
            ModelObj.SetActive(true);
        }
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    /// <param name="name"></param>
    private void OnPlay(string name)
    {
        // Unknown clip names are ignored. idle loops and every other clip plays once, which lets
        // Update see that skill1 has ended and fall back to idle.
        if (Animation_ != null && Animation_[name] != null)
        {
            if (name == "idle")
            {
                Animation_[name].wrapMode = WrapMode.Loop;
            }
            else
            {
                Animation_[name].wrapMode = WrapMode.Once;
            }
            Animation_.CrossFade(name);
        }
    }

    /// <summary>
    /// 设置技能特效本层级
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="layer"></param>
    private void SetObjSkillLayer(Transform parent, int layer)
    {
        // Depth-first recursion over all descendants; the transform passed in is not changed
        // itself.
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            child.gameObject.layer = layer;
            SetObjSkillLayer(child, layer);
        }
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    private void ReleaseAssets()
    {
        // The model instance is destroyed first, then the prefab with DestroyImmediate allowing
        // asset destruction, and finally UnloadUnusedAssets frees whatever is no longer
        // referenced.
        if (ModelObj != null)
        {
            UnityEngine.Object.DestroyObject(ModelObj);
        }

        if (ModelPrefab != null)
        {
            UnityEngine.Object.DestroyImmediate(ModelPrefab, true);
        }

        Resources.UnloadUnusedAssets();
    }
}
