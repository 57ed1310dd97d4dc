/*
 * One hero the player holds, with ownership, chip count and star level. The chips it needs come
 * from its template, looked up by templeteID on every read.
 */
using Rztz;

/// <summary>
/// 玩家的一个英雄：是否拥有、碎片数、星级
/// </summary>
public class CTowerData
{
    public int templeteID;
    public bool IsHave_;
    public int ChipNumber_;
    public int TowerStar = 1;

    // 合成需要的碎片数
    public int NeedChipNum_
    {
        get { return GetTemplete().GetNeedNumber_; }
    }

    public CTowerTemplete GetTemplete()
    {
        return CTowerTempleteConfig.Instance().GetTowerTempleteByItemID(templeteID);
    }

    public void AddStarLevel(int number)
    {
        TowerStar += number;
    }
}
