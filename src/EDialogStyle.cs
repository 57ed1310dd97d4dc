/// <summary>
/// Dialog button layouts: none, closed by clicking, or cancel and confirm.
/// </summary>
public enum EDialogStyle
{
    EN_DIALOG_TYPE_NO_BUTTON,           //无按钮，点击对话框关闭
    EN_DIALOG_TYPE_DOUBLE_BUTTON,       //取消、确定
}
