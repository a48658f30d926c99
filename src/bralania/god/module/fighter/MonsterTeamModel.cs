/*
 * Declares a monster team's static data: gender, head, battle type and level, its last monster
 * list, preview awards with level limits, boss tips, battle-try costs kept as separate alias and
 * number lists, and per-wave BGM triggers.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.battle;

namespace bralania.god.module.fighter
{
    public interface MonsterTeamModel : ItemModel
    {
        Gender Gender { get; }
        int Head { get; }

        BattleType BattleType { get; }
        int Level { get; }

        List<bralania.god.fighter.FighterModel> GetLastMonsterList();
        List<Award> GetPreviewAwardList();
        List<int> PreviewAwardLimitLevelList { get; }
        List<int> FormationBossTipList { get; }

        List<string> BattleTryCostAliasList { get; }
        List<int> BattleTryCostNumList { get; }

        bool HasBGMTrigger(int wave);
    }
}
