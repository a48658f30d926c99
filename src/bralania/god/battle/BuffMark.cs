/*
 * Identifies one applied battle buff by its battle buff ID, skill, item, releaser and buff target.
 * The second Create reads all of these from a live buff and its target. COMPARER treats two marks
 * as equal when their battle buff IDs match, whatever the other fields hold.
 */
namespace bralania.god.battle
{
    using UnityEngine;
    using System.Collections;
    using bralania.god.skill;
    using bralania.core;
    using bralania.god.basal;

    public struct BuffMark
    {
        public static readonly System.Collections.Generic.IEqualityComparer<BuffMark> COMPARER = new Comparer();

        public static readonly BuffMark NULL = new BuffMark();

        private int battleBuffID;
        private long skillID;
        private int itemID;
        private int releaserID;
        private int buffTargetID;

        public static BuffMark Create(int battleBuffID, long skillID, int itemID, int releaserID, int buffTargetID)
        {
            var mark = new BuffMark();
            mark.battleBuffID = battleBuffID;
            mark.skillID = skillID;
            mark.itemID = itemID;
            mark.releaserID = releaserID;
            mark.buffTargetID = buffTargetID;
            return mark;
        }

        public static BuffMark Create(BattleBuff buff, Battler buffTarget)
        {
            return Create(
                buff.BattleBuffID,
                buff.Firer.Skill.ID,
                buff.ItemID,
                buff.Firer.Releaser.ID,
                buffTarget.ID
            );
        }
        public int BattleBuffID
        {
            get { return battleBuffID; }
        }

        /// <summary>
        /// Looked up again through DomainUtil on every read; no model is stored in the mark.
        /// </summary>
        public BuffModel Model
        {
            get { return DomainUtil.GetModel<BuffModel>(itemID); }
        }

        public int BuffTargetID
        {
            get { return buffTargetID; }
        }

        public int ReleaserID
        {
            get { return releaserID; }
        }

        public long SkillID
        {
            get { return skillID; }
        }

        /// <summary>
        /// Equality and hashing both use battleBuffID alone, so marks that differ in other fields
        /// still collide as equal keys.
        /// </summary>
        private class Comparer : System.Collections.Generic.IEqualityComparer<BuffMark>
        {
            public Comparer()
            {
            }

            public bool Equals(BuffMark a, BuffMark b)
            {
                return a.battleBuffID == b.battleBuffID;
            }

            public int GetHashCode(BuffMark obj)
            {
                return obj.battleBuffID.GetHashCode();
            }
        }
    }
}
