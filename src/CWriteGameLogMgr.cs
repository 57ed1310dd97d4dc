/*
 * Queues game log entries in Logs_, each with a path naming the log kind and a Base64 body.
 * Resource, prepaid and diamond-use logs are protobuf-net messages from pb_message; evolution and
 * limit-buy logs are LitJson dictionaries. Every entry gets the account ID and the local time when
 * it is created. Save writes the whole list to GameLog.json, and Load replaces the list from
 * there, so entries queued before a Load are dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;
using pb_message;
using ProtoBuf;
using Rztz;

/// <summary>
/// 游戏日志：生成待发送的日志（pb_message 请求，或 JSON 记录），保存在 GameLog.json 直到服务器接受
/// </summary>
public class CWriteGameLogMgr
{
    public List<CGameLogData> Logs_ = new List<CGameLogData>();

    public void CreateResourceChangeLog(int reason, string details, string costItem, int costStamina, int stamina, string getItem, string getHero)
    {
        ResourceChangeReq req = new ResourceChangeReq();
        req.account_id = CGameData.Instance().AccountId_;
        req.c_time = Now();
        req.reason = reason.ToString();
        req.details = details;
        req.cost_item = costItem;
        req.cost_stamina = costStamina;
        req.stamina = stamina;
        req.get_item = getItem;
        req.get_hero = getHero;
        AddLog("ResourceChangeReq", req);
    }

    public void CreatePrepaidLog(int prepaidType, int yuanbao, int cash, string macAddr, int payState, string prepaidDetail, string payChannel, string sn)
    {
        PrepaidReq req = new PrepaidReq();
        req.account_id = CGameData.Instance().AccountId_;
        req.c_time = Now();
        // pay_time copies c_time, so both show the moment the log is made.
        req.pay_time = req.c_time;
        req.prepaid_type = prepaidType;
        req.yuanbao = yuanbao;
        req.cash = cash;
        req.mac_addr = macAddr;
        req.pay_state = payState;
        req.prepaid_detail = prepaidDetail;
        req.pay_channel = payChannel;
        req.sn = sn;
        // The balances are read at logging time, so they already include whatever was added or
        // spent before this call.
        req.left_yuanbao = CGameData.Instance().PaidDiamond_;
        req.left_free_yuanbao = CGameData.Instance().FreeDiamond_;
        AddLog("PrepaidReq", req);
    }

    public void CreateYuanBaoUseLog(string reason, int rePoint, int pointCost)
    {
        PointReq req = new PointReq();
        req.account_id = CGameData.Instance().AccountId_;
        req.c_time = Now();
        req.point_dict = reason;
        req.re_point = rePoint;
        req.point_cost = pointCost;
        AddLog("PointReq", req);
    }

    public void CreateEvolutionLog(int heroId, int itemId, int star)
    {
        Dictionary<string, object> record = new Dictionary<string, object>();
        record["hero_id"] = heroId;
        record["item_id"] = itemId;
        record["star"] = star;
        AddRecord("EvolutionLog", record);
    }

    public void CreateLimitBuyLog(int itemId)
    {
        Dictionary<string, object> record = new Dictionary<string, object>();
        record["item_id"] = itemId;
        AddRecord("LimitBuyLog", record);
    }

    public void Save()
    {
        CGameDataConfig.Instance().Write("GameLog.json", Logs_);
    }

    public void Load()
    {
        Logs_ = CGameDataConfig.Instance().Read<List<CGameLogData>>("GameLog.json");
    }

    private void AddLog<T>(string path, T req)
    {
        MemoryStream stream = new MemoryStream();
        Serializer.Serialize(stream, req);
        // The protobuf bytes are Base64-encoded so each entry stays a plain string in the JSON
        // file.
        Logs_.Add(new CGameLogData { Path_ = path, Body_ = Convert.ToBase64String(stream.ToArray()) });
    }

    private void AddRecord(string path, Dictionary<string, object> record)
    {
        // account_id and c_time are set last and overwrite any same-named key the caller put in
        // the record.
        record["account_id"] = CGameData.Instance().AccountId_;
        record["c_time"] = Now();
        Logs_.Add(new CGameLogData { Path_ = path, Body_ = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonMapper.ToJson(record))) });
    }

    private static string Now()
    {
        // Local clock to the second in a fixed 24-hour format; two logs made in the same second
        // get the same time.
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
