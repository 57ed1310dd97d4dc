/// <summary>
/// Kind of dialog message: a tip or an error.
/// </summary>
public enum EDialogType
{
    EN_DIALOG_TYPE_TIPS,
    EN_DIALOG_TYPE_ERROR,
}
