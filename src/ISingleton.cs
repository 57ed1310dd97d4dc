/// <summary>
/// 单例基类：第一次调用 Instance() 时创建唯一实例
/// </summary>
public class ISingleton<T> where T : class, new()
{
    /// <summary>
    /// There is one static field per closed type, so each T gets its own instance.
    /// </summary>
    private static T instance_;

    public static T Instance()
    {
        if (instance_ == null)
        {
            instance_ = new T();
        }
        return instance_;
    }
}
