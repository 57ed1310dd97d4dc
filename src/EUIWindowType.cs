/// <summary>
/// Window category for AddShowWindow; the shop opens as EN_UI_Other.
/// </summary>
public enum EUIWindowType
{
    EN_UI_Other,
}
