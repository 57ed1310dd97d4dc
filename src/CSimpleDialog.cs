/*
 * Shows a title and message and closes on click. Clicks on the dialog itself and on both buttons
 * reach one handler, subscribed in OnEnable and removed in OnDisable. A click on the dialog body
 * counts only for the no-button style. Closing either destroys the object or deactivates it, as
 * DestoryOnClick chose, and only button clicks reach delegate_.
 */
using System;
using UnityEngine;

/// <summary>
/// 通用对话框。点击按钮后关闭，并把按钮序号交给 delegate_：0 取消，1 确定。
/// 无按钮样式点击对话框本身关闭
/// </summary>
public class CSimpleDialog : MonoBehaviour
{
    public UILabel Title;
    public UILabel Content;
    public GameObject CancelButton;
    public GameObject ConfirmButton;

    public Action<int> delegate_;

    /// <summary>
    /// Stays double-button until SetStyle is called; any other style hides both buttons.
    /// </summary>
    private EDialogStyle Style_ = EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON;
    private bool IsDestroy_;

    private void OnEnable()
    {
        UIEventListener.Get(gameObject).onClick += OnButtonClickCallBack;
        UIEventListener.Get(CancelButton).onClick += OnButtonClickCallBack;
        UIEventListener.Get(ConfirmButton).onClick += OnButtonClickCallBack;
    }

    private void OnDisable()
    {
        UIEventListener.Get(gameObject).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(CancelButton).onClick -= OnButtonClickCallBack;
        UIEventListener.Get(ConfirmButton).onClick -= OnButtonClickCallBack;
    }

    public void ShowDialog(string content, string title)
    {
        Content.text = content;
        Title.text = title;
    }

    public void SetStyle(EDialogStyle style)
    {
        Style_ = style;
        CancelButton.SetActive(style == EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
        ConfirmButton.SetActive(style == EDialogStyle.EN_DIALOG_TYPE_DOUBLE_BUTTON);
    }

    public void DestoryOnClick(bool isDestroy)
    {
        IsDestroy_ = isDestroy;
    }

    private void OnButtonClickCallBack(GameObject obj)
    {
        bool isDialog = obj == gameObject;
        if (isDialog && Style_ != EDialogStyle.EN_DIALOG_TYPE_NO_BUTTON) return;
        // 关闭前先取得按钮序号
        int index = obj == ConfirmButton ? 1 : 0;

        // Deactivating runs OnDisable, which unsubscribes, so reopening the dialog does not stack
        // handlers.
        if (IsDestroy_) DestroyObject(gameObject);
        else gameObject.SetActive(false);

        if (!isDialog && delegate_ != null)
        {
            delegate_(index);
        }
    }
}
