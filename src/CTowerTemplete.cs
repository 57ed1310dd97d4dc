/*
 * Plain data for one hero template. CTowerTempleteConfig fills a list of these from the
 * TowerTemplete JSON using LitJson's JsonMapper, which sets the public fields by name. CTowerData
 * reads GetNeedNumber_ through its templeteID.
 */
using System.Collections.Generic;

namespace Rztz
{
    /// <summary>
    /// 英雄模板（Resources/Config/TowerTemplete.json 的一行）
    /// </summary>
    public class CTowerTemplete
    {
        public int ID_;
        public string PrefabName_;          //模型资源包
        public string SkinName_3_;          //资源包中的模型预制
        public string StrName_;
        public int Attribute_;              //属性
        public CTowerAttackData TowerAttackData_;
        public List<CSkillData> SkillList_;
        public string AttackDesc_1_;
        public string AttackDesc_2_;
        public int AttackNumber_;           //每升一星的攻击加成
        public string SkillDesc_1_;
        public string SkillDesc_2_;
        public int SkillNumber_;            //每升一星的技能加成
        public string SkillVoice_;
        public string SelectVoice_;
        public int GetNeedNumber_;          //合成需要的碎片数
    }
}
