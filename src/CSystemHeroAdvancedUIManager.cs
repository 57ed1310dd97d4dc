/*
 * Shows a hero's star upgrade, filled by SetAdvancedInfo. On close it hides itself and broadcasts
 * EN_UI_GOODSINFO_OVER, the same event the goods panel sends.
 */
using UnityEngine;

/// <summary>
/// 进阶结果：英雄名称和从几星升到几星。关闭后通知详情界面和图鉴刷新
/// </summary>
public class CSystemHeroAdvancedUIManager : MonoBehaviour
{
    public UILabel HeroName;
    public UILabel FromStar;
    public UILabel ToStar;
    public GameObject CloseButton;

    private void OnEnable()
    {
        UIEventListener.Get(CloseButton).onClick += OnButtonClickCallBack;
    }

    private void OnDisable()
    {
        UIEventListener.Get(CloseButton).onClick -= OnButtonClickCallBack;
    }

    // 在升星之前调用，hero 还是进阶前的星级
    public void SetAdvancedInfo(CTowerData hero)
    {
        HeroName.text = hero.GetTemplete().StrName_;
        FromStar.text = hero.TowerStar + "星";
        // A 2-star hero reads "2星" then "3星".
        ToStar.text = (hero.TowerStar + 1) + "星";
    }

    private void OnButtonClickCallBack(GameObject obj)
    {
        if (obj == CloseButton)
        {
            gameObject.SetActive(false);
            Messenger.Broadcast(EUIEventType.EN_UI_GOODSINFO_OVER);
        }
    }
}
