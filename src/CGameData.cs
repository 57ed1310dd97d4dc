/*
 * Holds the player's state in one singleton. Its public fields are what CGameDataConfig writes to
 * PlayerData.json. The crystal bag and shop log are private and saved to their own files, and the
 * log manager saves itself. TowerList_ has to be filled by ReadGameData before the tower helpers
 * run, since GetTower returns null for an unknown id and AddTowerChip and IsHaveTower dereference
 * that result.
 */
using System;
using System.Collections.Generic;

namespace Rztz
{
    /// <summary>
    /// 玩家数据：英雄、钻石（充值的与赠送的分开记）、资源包、新手引导、背包、商城记录和待发送的日志。
    /// 公开字段就是存档 PlayerData.json 的内容
    /// </summary>
    public class CGameData : ISingleton<CGameData>
    {
        /// <summary>
        /// Every new CGameData gets a fresh 32-hex-digit GUID. ReadGameData replaces it with the
        /// saved one.
        /// </summary>
        public string AccountId_ = Guid.NewGuid().ToString("N");
        public List<CTowerData> TowerList_ = new List<CTowerData>();   //每个英雄模板一个
        /// <summary>
        /// Derived from TowerList_ by SetHaveTowerList, so it must be rebuilt after any IsHave_
        /// change.
        /// </summary>
        public List<int> HaveTowerList_ = new List<int>();              //已拥有的英雄
        public int PaidDiamond_;                                        //充值得到的钻石
        public int FreeDiamond_;                                        //赠送的钻石
        public bool IsDownLoadTower;                                    //已下载英雄资源包
        public CNewbieGuideProgress NewbieGuideProgress_ = new CNewbieGuideProgress();

        private List<CGoodsData> CrystalData_ = new List<CGoodsData>();
        private CPlayerGameShopLog PlayerGameShopLog_ = new CPlayerGameShopLog();
        private CWriteGameLogMgr WriteGameLogMgr_ = new CWriteGameLogMgr();

        public void AddDiamond(int number, bool isPaid)
        {
            if (isPaid) PaidDiamond_ += number;
            else FreeDiamond_ += number;
        }

        /// <summary>
        /// 花费钻石，先花赠送的再花充值的，返回花掉的赠送钻石数
        /// </summary>
        public int CoustDiamond(int number)
        {
            // Free diamonds go first. With 30 free and 100 paid, spending 50 takes all 30 free and
            // 20 paid and returns 30. Callers must check the total before calling, because the
            // method does not.
            int free = Math.Min(number, FreeDiamond_);
            FreeDiamond_ -= free;
            PaidDiamond_ -= number - free;
            return free;
        }

        public void AddTowerChip(int towerId, int number)
        {
            GetTower(towerId).ChipNumber_ += number;
        }

        public bool IsHaveTower(int towerId)
        {
            return GetTower(towerId).IsHave_;
        }

        public CTowerData GetTower(int towerId)
        {
            return TowerList_.Find(t => t.templeteID == towerId);
        }

        // 刷新存档中的已拥有英雄列表
        public void SetHaveTowerList()
        {
            // The list is rebuilt in TowerList_ order, which is template order.
            HaveTowerList_ = TowerList_.FindAll(t => t.IsHave_).ConvertAll(t => t.templeteID);
        }

        public CNewbieGuideProgress GetNewbieGuideProgress() { return NewbieGuideProgress_; }
        public List<CGoodsData> GetCrystalData() { return CrystalData_; }
        public void SetCrystalData(List<CGoodsData> data) { CrystalData_ = data; }
        public CPlayerGameShopLog GetPlayerGameShopLog() { return PlayerGameShopLog_; }
        public void SetPlayerGameShopLog(CPlayerGameShopLog log) { PlayerGameShopLog_ = log; }
        public CWriteGameLogMgr GetWriteGameLogMgr() { return WriteGameLogMgr_; }

        public void SaveWriteGameLogData()
        {
            WriteGameLogMgr_.Save();
        }
    }
}
