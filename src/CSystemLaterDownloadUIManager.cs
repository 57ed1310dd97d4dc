/*
 * When enabled, shows a message and opens the window. Each frame, Update checks
 * isDownloadOnePackage, and once the flag is set it runs the blocking hero bundle download within
 * that frame. Success and failure both close the window afterward.
 */
using Calratec;
using Rztz;

/// <summary>
/// 英雄资源包下载界面：下载完成后解锁资源包英雄，赠送 300 钻石，存档并关闭；失败时提示，什么也不给
/// </summary>
public class CSystemLaterDownloadUIManager : CBaseWindow
{
    public UILabel Tips;

    private void OnEnable()
    {
        Tips.text = "正在下载英雄资源包...";
        AnimationStart(false);
    }

    private void Update()
    {
        if (!CGlobleConfig.isDownloadOnePackage) return;
        // The flag is cleared before downloading, so each request runs exactly one attempt.
        CGlobleConfig.isDownloadOnePackage = false;

        if (CDownLoadResources.Instance().DownloadHeroPackage())
        {
            CGameData.Instance().IsDownLoadTower = true;
            CGameData.Instance().AddDiamond(300, false);
            CGameDataConfig.Instance().WritePlayerData(CGameData.Instance());
        }
        else
        {
            CSimpleDialog dialog = CDialogManager.Instance().CreateNormalDialog(CUIWindowManager.Instance().uiRoot_.transform,
                EDialogType.EN_DIALOG_TYPE_ERROR);
            dialog.ShowDialog("英雄资源包下载失败，请稍后再试", "提示");
            dialog.SetStyle(EDialogStyle.EN_DIALOG_TYPE_NO_BUTTON);
            dialog.DestoryOnClick(true);
        }
        CUIWindowManager.Instance().CloseWindow(EUIWindowID.EN_UIWID_LATERDOWNLOAD_PANEL);
    }
}
