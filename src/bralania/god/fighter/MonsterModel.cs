/*
 * Model for monster fighters: the type is always MONSTER, and both the star-up and the
 * quality-upgrade cost methods return null.
 */
using System.Collections.Generic;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.battle;
using bralania.core;

namespace bralania.god.fighter
{
public class MonsterModel : GodFighterModel
{
    public MonsterModel()
    {
    }

    public override bralania.god.basal.FighterType Type
    {
        get
        {
            return bralania.god.basal.FighterType.MONSTER;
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
