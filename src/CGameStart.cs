/*
 * On Start, passes the scene's UI root and model camera to the managers and maps
 * internetReachability onto NetWorkType. It then loads the save into CGameData and opens the hero
 * preview window. UIRoot and LookCamera must be assigned before Start runs.
 */
using Rztz;
using UnityEngine;

/// <summary>
/// 游戏启动：把场景中的 UI 根节点和模型相机交给管理器，读入存档，打开英雄图鉴
/// </summary>
public class CGameStart : MonoBehaviour
{
    public GameObject UIRoot;
    public Camera LookCamera;

    private void Start()
    {
        CUIWindowManager.Instance().uiRoot_ = UIRoot;
        CGlobleConfig.LookCamera = LookCamera;
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaLocalAreaNetwork: CGlobleConfig.NetWorkType = 1; break;
            case NetworkReachability.ReachableViaCarrierDataNetwork: CGlobleConfig.NetWorkType = 0; break;
            default: CGlobleConfig.NetWorkType = -1; break;
        }
        CGameDataConfig.Instance().ReadGameData(CGameData.Instance());
        CUIWindowManager.Instance().AddShowWindow(EUIWindowType.EN_UI_Other, EUIWindowID.EN_UIWID_HEROPREVIEW_PANEL);
    }
}
