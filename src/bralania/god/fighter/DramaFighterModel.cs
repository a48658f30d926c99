/*
 * A fighter model whose type comes from a string property instead of being fixed, and which has no
 * star-up or quality-upgrade costs: both cost methods return null.
 */
using System.Collections.Generic;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.battle;
using bralania.core;

namespace bralania.god.fighter
{
public class DramaFighterModel : GodFighterModel
{
    public DramaFighterModel()
    {
    }

    public string FighterType
    {
        get;
        set;
    }

    /// <summary>
    /// The FighterType string is parsed as an enum name each time this is read.
    /// </summary>
    public override bralania.god.basal.FighterType Type
    {
        get
        {
            return Enums.ToEnum<bralania.god.basal.FighterType>(this.FighterType);
        }
    }

    public override List<DemandResult> GetUpStarCosts(Fighter fighter)
    {
        return null;
    }

    public override List<DemandResult> GetUpgradeQualityCosts(Fighter fighter)
    {
        return null;
    }
}
}
