/*
 * Keeps one GameObject per window ID. AddShowWindow reactivates a live window, or else
 * instantiates the prefab and parents it to uiRoot_. CloseWindow either hides the window or
 * destroys it and forgets its ID. Guide targets are kept by name, and a later object replaces an
 * earlier one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 窗口管理：第一次打开时由 Resources 中的 UI/窗口ID 预制体创建，放在 UI 根节点下
/// </summary>
public class CUIWindowManager : ISingleton<CUIWindowManager>
{
    public GameObject uiRoot_;

    private Dictionary<EUIWindowID, GameObject> windows_ = new Dictionary<EUIWindowID, GameObject>();
    private Dictionary<string, GameObject> guideObjs_ = new Dictionary<string, GameObject>();

    public void AddShowWindow(EUIWindowType type, EUIWindowID id, int param = 0)
    {
        GameObject window;
        // The null check also catches a window destroyed elsewhere, which Unity's == reports as
        // null, so a fresh one is built for it.
        if (windows_.TryGetValue(id, out window) && window != null)
        {
            window.SetActive(true);
            return;
        }
        window = Object.Instantiate(Resources.Load("UI/" + id)) as GameObject;
        window.name = id.ToString();
        window.transform.parent = uiRoot_.transform;
        windows_[id] = window;
    }

    public void CloseWindow(EUIWindowID id, bool isDestroy = false)
    {
        GameObject window;
        if (!windows_.TryGetValue(id, out window) || window == null) return;
        if (isDestroy)
        {
            Object.DestroyObject(window);
            windows_.Remove(id);
        }
        else
        {
            window.SetActive(false);
        }
    }

    // 新手引导要指向的对象
    public void AddGuideObj(string name, GameObject obj)
    {
        guideObjs_[name] = obj;
    }
}
