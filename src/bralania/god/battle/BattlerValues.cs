using bralania.god.basal;
using bralania.god.skill;

namespace bralania.god.battle
{
    /// <summary>
    /// Damage modifiers come as flat values and as Pct coefficients, each in general, physical and
    /// magical forms. The Pct members are ints, while HPRatio and MPRatio are floats. MPRevertRound
    /// is settled at round end, separately from MPRevert.
    /// </summary>
    public interface BattlerValues
    {
        /// <summary>
        /// 魔法上限
        /// </summary>
        int MaxMP { get; }

        /// <summary>
        /// 魔法
        /// </summary>
        int MP { get; }

        /// <summary>
        /// 魔法百分比
        /// </summary>
        float MPRatio { get; }

        /// <summary>
        /// 生命上限
        /// </summary>
        int MaxHP { get; }
        
        /// <summary>
        /// 生命
        /// </summary>
        int HP { get; }

        /// <summary>
        /// 生命最低值
        /// </summary>
        int LowestHP { get; }
        
        /// <summary>
        /// 生命百分比
        /// </summary>
        float HPRatio { get; }
        
        /// <summary>
        /// 攻击
        /// </summary>
        int Attack { get; }
        
        /// <summary>
        /// 物防
        /// </summary>
        int PhyDefend { get; }
        
        /// <summary>
        /// 术防
        /// </summary>
        int MagDefend { get; }
        
        /// <summary>
        /// 速度
        /// </summary>
        int AttackSpeed { get; }
        
        /// <summary>
        /// 暴击
        /// </summary>
        int Crit { get; }
        /// <summary>
        /// 暴击伤害加值
        /// </summary>
        int CritDamage { get; }

        /// <summary>
        /// 暴击伤害加值系数
        /// </summary>
        int CritDamagePct { get; }
        
        /// <summary>
        /// 暴抵
        /// </summary>
        int Decrit { get; }
        
        /// <summary>
        /// 命中
        /// </summary>
        int Hit { get; }
        
        /// <summary>
        /// 闪避
        /// </summary>
        int Avoid { get; }
        
        /// <summary>
        /// 格挡
        /// </summary>
        int Block { get; }
        
        /// <summary>
        /// 穿刺
        /// </summary>
        int Strike { get; }
        
        /// <summary>
        /// 穿透
        /// </summary>
        int Stab { get; }
        
        /// <summary>
        /// 造成治疗
        /// </summary>
        int Cure { get; }
        
        /// <summary>
        /// 受治疗增加量
        /// </summary>
        int BeCure { get; }
        
        /// <summary>
        /// 伤害加深系数
        /// </summary>
        int DamageIncPct { get; }
        
        /// <summary>
        /// 伤害减免系数
        /// </summary>
        int DamageRedPct { get; }
        
        /// <summary>
        /// 伤害加深值
        /// </summary>
        int DamageInc { get; }
        
        /// <summary>
        /// 伤害减免值
        /// </summary>
        int DamageRed { get; }
        
        /// <summary>
        /// 生命恢复值
        /// </summary>
        int HPRevert { get; }
        
        /// <summary>
        /// 魔法恢复值
        /// </summary>
        int MPRevert { get; }
        
        /// <summary>
        /// 物理伤害加深系数
        /// </summary>
        int PhyDamIncPct { get; }
        
        /// <summary>
        /// 魔法伤害加深系数
        /// </summary>
        int MagDamIncPct { get; }
        
        /// <summary>
        /// 物理伤害减免系数
        /// </summary>
        int PhyDamRedPct { get; }
        
        /// <summary>
        /// 魔法伤害减免系数
        /// </summary>
        int MagDamRedPct { get; }
        
        /// <summary>
        /// 物理伤害加深值
        /// </summary>
        int PhyDamInc { get; }
        
        /// <summary>
        /// 魔法伤害加深值
        /// </summary>
        int MagDamInc { get; }
        
        /// <summary>
        /// 物理伤害减免值
        /// </summary>
        int PhyDamRed { get; }
        
        /// <summary>
        /// 魔法伤害减免值
        /// </summary>
        int MagDamRed { get; }

        /// <summary>
        /// 魔法(怒气)回复值(回合结束时结算)
        /// </summary>
        int MPRevertRound { get; }
    }
}
