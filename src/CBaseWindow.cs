/*
 * Opens or closes a window by setting its scale at once, to one or to zero. TweenEnd closes the
 * window and then calls the overridable callback, which restores full scale.
 */
using UnityEngine;

/// <summary>
/// 窗口基类：打开、关闭时的缩放动画。这里没有补间，动画立即结束
/// </summary>
public class CBaseWindow : MonoBehaviour
{
    public void AnimationStart(bool isClose)
    {
        transform.localScale = isClose ? Vector3.zero : Vector3.one;
    }

    public void TweenEnd()
    {
        AnimationStart(true);
        OnTweenEndCallBack();
    }

    // 关闭动画结束，恢复缩放以便窗口再次打开
    public virtual void OnTweenEndCallBack()
    {
        transform.localScale = Vector3.one;
    }
}
