/*
 * Builds a Battler from a formation, a battler DTO and a battlefield in a fixed order. Create
 * returns the first stage, and each explicit stage method returns the next interface, so callers
 * must go SetFormation, SetBattlerDTO, SetBattlefield, then Build. SetBattlerDTO copies the stats
 * into fields, forces totem health, rebuilds the skill list against the fighter model and sorts
 * the drop awards. Build then copies the collected values onto a battler created for the fighter
 * type.
 */
namespace bralania.god.battle {
    using builder;
    using dto;
    using bralania.god.common;
    using bralania.god.fighter;
    using bralania.god.basal;
    using System.Collections.Generic;

    public class BattlerBuilder : BB_SetFormation, BB_SetBattlerDTO, BB_SetBattlefield, Builder<Battler> {
        private FighterType fighterType;
        private BattleFormation formation;
        private int itemID;
        private int level;
        private int index;
        private string name;
        private int hp;
        private int maxHP;
        private int lowestHP;
        private int mp;
        private int maxMP;
        private int attack;
        private int phyDefend;
        private int magDefend;
        private int attackSpeed;
        private int crit;
        private int critDamage;
        private int critDamagePct;
        private int decrit;
        private int hit;
        private int avoid;
        private int block;
        private int strike;
        private int stab;
        private int cure;
        private int beCure;
        private int damageIncPct;
        private int damageRedPct;
        private int damageInc;
        private int damageRed;
        private int hpRevert;
        private int mpRevert;
        private int phyDamIncPct;
        private int magDamIncPct;
        private int phyDamRedPct;
        private int magDamRedPct;
        private int phyDamInc;
        private int magDamInc;
        private int phyDamRed;
        private int magDamRed;
        private int MPRevertRound;
        private int sBattlerID;
        private List<BattleSkill> skillList;
        private List<DropAward> dropAwardList;
        private Battlefield battlefield;

        public BattlerBuilder() {}

        #region Properties
        /// <summary>
        /// The formation is read only at Build, for the battler ID and the camp, so it must not be
        /// null by then.
        /// </summary>
        BB_SetBattlerDTO BB_SetFormation.SetFormation(BattleFormation v) {
            this.formation = v;
            return this;
        }

		BB_SetBattlefield BB_SetBattlerDTO.SetBattlerDTO(BattlerDTO v) {
			itemID = v.itemID;
			level = v.level;
			index = v.index;
			name = v.name;
			hp = v.hp;
			maxHP = v.maxHP;
			mp = v.mp;
			maxMP = v.maxMP;
			attack = v.attack;
			phyDefend = v.phyDefend;
			magDefend = v.magDefend;
			attackSpeed = v.attackSpeed;
			crit = v.crit;
			critDamage = v.critDamage;
			critDamagePct = v.critDamagePct;
			decrit = v.decrit;
			hit = v.hit;
			avoid = v.avoid;
			block = v.block;
			strike = v.strike;
			stab = v.stab;
			cure = v.cure;
			beCure = v.beCure;
			damageIncPct = v.damageIncPct;
			damageRedPct = v.damageRedPct;
			damageInc = v.damageInc;
			damageRed = v.damageRed;
			hpRevert = v.hpRevert;
			mpRevert = v.mpRevert;
			phyDamIncPct = v.phyDamIncPct;
			magDamIncPct = v.magDamIncPct;
			phyDamRedPct = v.phyDamRedPct;
			magDamRedPct = v.magDamRedPct;
			phyDamInc = v.phyDamInc;
			magDamInc = v.magDamInc;
			phyDamRed = v.phyDamRed;
			magDamRed = v.magDamRed;
			MPRevertRound = v.mpRevertRound;
			sBattlerID = v.battlerID;
            lowestHP = v.lowestHP;
            fighterType = (FighterType)v.fighterType;
            // Totems ignore the DTO's health: a DTO with hp 250 and maxHP 300 still yields 10000
            // for both.
            if (fighterType == FighterType.TOTEM) {
                hp = 10000;
                maxHP = 10000;
            }

            // SKILL
            var skillInfoMap = new Dictionary<int, BattleSkillDTO>();
            foreach (var skillInfo in v.skillList) {
                skillInfoMap[skillInfo.itemID] = skillInfo;
            }
            
            this.skillList = new List<BattleSkill>();
            // The skill order follows the fighter model, not the DTO, and a skill is kept only if
            // it appears in both. For example, model skills A, B, C with DTO skills C, A give the
            // list A, C.
            var fm = DomainUtil.FighterOwner.GetFighterModel(this.itemID);
            foreach (var info in fm.GetSkillInfoList()) {
                if (!skillInfoMap.ContainsKey(info.ItemID)) {
                    continue;
                }
                var bs = BattleSkillBuilder.Create().SetBattleSkillDTO(skillInfoMap[info.ItemID]).Build();
                this.skillList.Add(bs);
            }

            // DROP
            if (v.dropAwardList != null) {
                this.dropAwardList = new List<DropAward>();
                foreach (var dto in v.dropAwardList) {
                    var dal = new List<Award>();
                    foreach (var adto in dto.dropAwardList) {
                        dal.Add(new Award(adto));
                    }
                    this.dropAwardList.Add(DropAward.Create(dto.hp, dal));
                }
                // Sorted by Comparator so the award with the highest HP value comes first.
                this.dropAwardList.Sort(Comparator);
            }
            return this;
		}

        Builder<Battler> BB_SetBattlefield.SetBattlefield(Battlefield v) {
            battlefield = v;
            return this;
        }
        #endregion

        /// <summary>
        /// Each call makes a new battler, but the skill and drop lists are handed over as the same
        /// instances. Two builds from one builder therefore share those lists.
        /// </summary>
        Battler Builder<Battler>.Build() {
            var battler = FighterTypes.CreateBattler(fighterType);
            battler.fighterType = fighterType;
            // The fighter model here comes from ItemModelOwner, whereas the skill order above used
            // FighterOwner; both are keyed by itemID.
            battler.fighterModel = DomainUtil.ItemModelOwner.GetModel<FighterModel>(itemID);
            // The battler ID is derived from the formation ID and the slot index, and the grid
            // position from the index alone.
            battler.id = BattleUtil.GetBattlerID(this.formation.ID, index);
            battler.camp = this.formation.Camp;
            battler.itemID = itemID;
            battler.level = level;
            battler.positionIndex = index;
            battler.position = BattleUtil.Index2Position(index);
            battler.name = name;
            battler.HP = hp;
            battler.MaxHP = maxHP;
            battler.MP = mp;
            battler.MaxMP = maxMP;
            battler.Attack = attack;
            battler.PhyDefend = phyDefend;
            battler.MagDefend = magDefend;
            battler.AttackSpeed = attackSpeed;
            battler.Crit = crit;
            battler.CritDamage = critDamage;
            battler.CritDamagePct = critDamagePct;
            battler.Decrit = decrit;
            battler.Hit = hit;
            battler.Avoid = avoid;
            battler.Block = block;
            battler.Strike = strike;
            battler.Stab = stab;
            battler.Cure = cure;
            battler.BeCure = beCure;
            battler.DamageIncPct = damageIncPct;
            battler.DamageRedPct = damageRedPct;
            battler.DamageInc = damageInc;
            battler.DamageRed = damageRed;
            battler.HPRevert = hpRevert;
            battler.MPRevert = mpRevert;
            battler.skillList = skillList;
            battler.phyDamIncPct = phyDamIncPct;
            battler.magDamIncPct = magDamIncPct;
            battler.phyDamRedPct = phyDamRedPct;
            battler.magDamRedPct= magDamRedPct;
            battler.phyDamInc = phyDamInc;
            battler.magDamInc = magDamInc;
            battler.phyDamRed = phyDamRed;
            battler.magDamRed = magDamRed;
            battler.MPRevertRound = MPRevertRound;
            battler.dropAwardList = dropAwardList;
            battler.sBattlerID = sBattlerID;
            battler.lowestHP = lowestHP;
            battler.battlefield = battlefield;
            return battler;
        }

        public static BB_SetFormation Create() {
            return new BattlerBuilder();
        }

        /// <summary>
        /// Sorts in descending order of HP: awards with HP 30, 80 and 50 end up as 80, 50, 30.
        /// </summary>
        private int Comparator(DropAward x, DropAward y) {
            return y.HP - x.HP;
        }
    }
}
