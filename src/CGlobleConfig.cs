/*
 * Static settings shared by the game. Both server addresses are read lazily from the
 * Config/Settings text asset the first time either property is read. A GameServerUrl set before
 * that read is kept instead of the file's value.
 */
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// 全局配置：网络类型、模型相机、进阶所需碎片，以及 Resources/Config/Settings 中的服务器地址
/// </summary>
public static class CGlobleConfig
{
    public static Camera LookCamera;            //模型相机
    public static int NetWorkType;              //1 WiFi，0 手机流量，其它 无网络
    public static bool isDownloadOnePackage;    //打开下载界面时开始下载英雄资源包

    private static string GameServerUrl_;
    private static string ResourceServerUrl_;

    /// <summary>
    /// 从 star 星进阶需要的碎片数，星级越高越多
    /// </summary>
    public static int GetHeroDebrisMax(int star)
    {
        // For example, advancing from 3 stars needs 30 fragments.
        return 10 * star;
    }

    // 游戏服务器地址，日志以 POST 发到 地址+日志名
    public static string GameServerUrl
    {
        get { ReadSettings(); return GameServerUrl_; }
        set { GameServerUrl_ = value; }
    }

    // 资源服务器地址；相对路径以 Application.dataPath 为起点
    public static string ResourceServerUrl
    {
        get { ReadSettings(); return ResourceServerUrl_; }
    }

    private static void ReadSettings()
    {
        // The asset is read only while either address is still null.
        if (GameServerUrl_ != null && ResourceServerUrl_ != null) return;
        JsonData settings = JsonMapper.ToObject(((TextAsset)Resources.Load("Config/Settings")).text);
        if (GameServerUrl_ == null) GameServerUrl_ = (string)settings["GameServerUrl"];
        ResourceServerUrl_ = (string)settings["ResourceServerUrl"];
        if (!ResourceServerUrl_.Contains("://"))
        {
            ResourceServerUrl_ = "file://" + Path.GetFullPath(Path.Combine(Application.dataPath, ResourceServerUrl_));
        }
    }
}
