/*
 * Saves and loads the game as pretty-printed LitJson files under persistentDataPath.
 * PlayerData.json holds CGameData's public fields, and the crystal bag and shop log have their own
 * files. A missing file reads as a default object, so a first run starts from defaults.
 * ReadGameData copies chosen fields into the live singleton and rebuilds its tower list from the
 * hero templates.
 */
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

namespace Rztz
{
    /// <summary>
    /// 存档：Application.persistentDataPath 下的 JSON 文件。没有存档是新玩家
    /// </summary>
    public class CGameDataConfig : ISingleton<CGameDataConfig>
    {
        public void WritePlayerData(CGameData data)
        {
            Write("PlayerData.json", data);
        }

        public void WriteCrystalData(List<CGoodsData> data)
        {
            Write("CrystalData.json", data);
        }

        public void WritePlayerGameShopLog(CPlayerGameShopLog log)
        {
            Write("PlayerGameShopLog.json", log);
        }

        /// <summary>
        /// 读入存档和待发送的日志；每个英雄模板一个 CTowerData，存档中没有的英雄从零开始
        /// </summary>
        public void ReadGameData(CGameData data)
        {
            // The loaded copy is a whole separate CGameData, so when no save exists its fresh GUID
            // becomes the account id.
            CGameData saved = Read<CGameData>("PlayerData.json");
            data.AccountId_ = saved.AccountId_;
            data.PaidDiamond_ = saved.PaidDiamond_;
            data.FreeDiamond_ = saved.FreeDiamond_;
            data.IsDownLoadTower = saved.IsDownLoadTower;
            data.NewbieGuideProgress_ = saved.NewbieGuideProgress_;
            // One entry per template, in template order: a saved tower is reused, or a zeroed one
            // is created. With templates 1, 2, 3 and saved towers 1 and 5, the result is saved 1,
            // new 2, new 3, and tower 5 is dropped.
            data.TowerList_.Clear();
            foreach (CTowerTemplete templete in CTowerTempleteConfig.Instance().GetTempleteList())
            {
                data.TowerList_.Add(saved.GetTower(templete.ID_) ?? new CTowerData { templeteID = templete.ID_ });
            }
            data.SetHaveTowerList();
            data.SetCrystalData(Read<List<CGoodsData>>("CrystalData.json"));
            data.SetPlayerGameShopLog(Read<CPlayerGameShopLog>("PlayerGameShopLog.json"));
            data.GetWriteGameLogMgr().Load();
        }

        public void Write(string file, object data)
        {
            // Creating the folder first lets the first write succeed on a new save folder.
            Directory.CreateDirectory(Application.persistentDataPath);
            JsonWriter writer = new JsonWriter();
            writer.PrettyPrint = true;
            JsonMapper.ToJson(data, writer);
            File.WriteAllText(Path.Combine(Application.persistentDataPath, file), writer.ToString());
        }

        public T Read<T>(string file) where T : new()
        {
            string path = Path.Combine(Application.persistentDataPath, file);
            // T needs a parameterless constructor, which supplies the value when the file is
            // missing.
            return File.Exists(path) ? JsonMapper.ToObject<T>(File.ReadAllText(path)) : new T();
        }
    }
}
