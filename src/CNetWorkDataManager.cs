/*
 * Decodes each pending log's Base64 body and POSTs it. The log list is saved again only when some
 * logs were accepted.
 */
using System;
using System.IO;
using pb_message;
using ProtoBuf;
using Rztz;
using UnityEngine;

public class CNetWorkDataManager : ISingleton<CNetWorkDataManager>
{
    /// <summary>
    /// 把待发送的日志逐条 POST 到游戏服务器。服务器接受的（HTTP 200 且 status 为 0）删去；
    /// 连不上服务器时其余的留到下次，游戏照常进行
    /// </summary>
    public void SendGameLog()
    {
        CWriteGameLogMgr mgr = CGameData.Instance().GetWriteGameLogMgr();
        int count = mgr.Logs_.Count;
        // Iterating a copy lets accepted logs be removed from Logs_ during the loop.
        foreach (CGameLogData log in mgr.Logs_.ToArray())
        {
            WWW www = new WWW(CGlobleConfig.GameServerUrl + log.Path_, Convert.FromBase64String(log.Body_));
            // The first connection error stops sending, and the remaining logs wait for a later
            // call.
            if (www.error != null) break;
            // 服务器的每种回复都在 tag 1 带 status
            if (Serializer.Deserialize<ResourceChangeMsg>(new MemoryStream(www.bytes)).status == 0)
            {
                mgr.Logs_.Remove(log);
            }
        }
        if (mgr.Logs_.Count != count) mgr.Save();
    }
}
