/// <summary>
/// 一条待发送的日志：发往的路径和内容（Base64）
/// </summary>
public class CGameLogData
{
    public string Path_;
    public string Body_;
}
