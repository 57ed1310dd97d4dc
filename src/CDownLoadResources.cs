/*
 * Loads asset bundles from disk and fetches the hero bundles. AssetBundleDownload reads the file
 * synchronously and calls back at once with OK or Failed, depending on whether a bundle was
 * created. DownloadHeroPackage reads file names, one per line, from index.txt on the resource
 * server and writes each file under persistentDataPath.
 */
using System;
using System.IO;
using UnityEngine;

namespace Calratec
{
    /// <summary>
    /// 资源包：载入英雄模型资源包；从资源服务器下载英雄资源包
    /// </summary>
    public class CDownLoadResources : ISingleton<CDownLoadResources>
    {
        /// <summary>
        /// 资源包 name 在英雄资源包里（isPack）时从 persistentDataPath 载入，否则从 streamingAssetsPath 载入
        /// </summary>
        public void AssetBundleDownload(string name, Action<SAssetResult, EDownLoadResult> callback, bool isPack)
        {
            string dir = isPack ? Application.persistentDataPath : Application.streamingAssetsPath;
            SAssetResult result = new SAssetResult();
            result.AssetBundleObj = AssetBundle.CreateFromFile(Path.Combine(dir, name));
            callback(result, result.AssetBundleObj != null ? EDownLoadResult.OK : EDownLoadResult.Failed);
        }

        /// <summary>
        /// 按资源服务器的 index.txt 把英雄资源包下载到 persistentDataPath，全部成功返回 true
        /// </summary>
        public bool DownloadHeroPackage()
        {
            string url = CGlobleConfig.ResourceServerUrl + "/";
            WWW index = new WWW(url + "index.txt");
            // If index.txt fails, nothing is written. If a later bundle fails, the method returns
            // false at once, and the files already written stay on disk.
            if (index.error != null) return false;
            Directory.CreateDirectory(Application.persistentDataPath);
            // Splitting on both '\n' and '\r' while dropping empty entries handles CRLF line ends
            // and blank lines.
            foreach (string name in index.text.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
            {
                WWW bundle = new WWW(url + name);
                if (bundle.error != null) return false;
                File.WriteAllBytes(Path.Combine(Application.persistentDataPath, name), bundle.bytes);
            }
            return true;
        }
    }
}
