/*
 * Holds one battle skill as plain data: an item id, a level, a target count, a list of ints and a
 * list of BuffPackDTO values in fields tagged 1 to 5, followed by a block of alteration fields
 * tagged from 100000 upward. Every value is a public field marked with ProtoExField, and each has
 * a property that only reads or writes that field, so both routes share one storage slot. The
 * class does no validation and needs no call order. Its contract number and its DTO_ID override
 * give the same value.
 */
using bralania.core;
using System.Collections.Generic;

namespace dto
{
    /// <summary>
    /// DTO_ID at the end of the class repeats this number, so changing one without the other leaves
    /// the attribute and the override disagreeing.
    /// </summary>
    [ProtoExContract(10230400)]
    public class BattleSkillDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// Each field is labelled by the number in its attribute rather than by its name, so a
        /// field can be renamed while its number stays unique within the class and unchanged.
        /// </summary>
        [ProtoExField(1)]
        public int __itemID__;
        [ProtoExField(2)]
        public int __level__;
        [ProtoExField(3)]
        public int __targetNum__;
        /// <summary>
        /// Starts as null because the empty constructor creates no lists, so readers must handle a
        /// missing list as well as an empty one.
        /// </summary>
        [ProtoExField(4)]
        public List<int> __attakTimesPros__;
        /// <summary>
        /// Holds nested BuffPackDTO objects; like every other list here it is null until something
        /// assigns it.
        /// </summary>
        [ProtoExField(5)]
        public List<BuffPackDTO> __buffPacks__;
        /// <summary>
        /// From here down, the tags and types repeat the alteration block that BattleTeamDTO and
        /// BattlefieldDTO also declare. The tags step by 100 from 100000 to 102300, and 100600 is
        /// not used. Editing this copy leaves the other two as they were.
        /// </summary>
        [ProtoExField(100000)]
        public List<ResourcesAlterDTO> ___resourcesAlterList__;
        [ProtoExField(100100)]
        public List<FighterReceiveDTO> ___fighterReceiveList__;
        [ProtoExField(100200)]
        public List<GoodsAlterDTO> ___goodsAlterList__;
        [ProtoExField(100300)]
        public List<MissionAlterDTO> ___missionAlterList__;
        [ProtoExField(100400)]
        public VipDTO ___vipAlter__;
        [ProtoExField(100500)]
        public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
        [ProtoExField(100700)]
        public CampaignChapterDTO ___campaignChapterAlter__;
        [ProtoExField(100800)]
        public AwardListDTO ___campaignGodAward__;
        [ProtoExField(100900)]
        public List<ShopStateDTO> ___shopStateAlterList__;
        [ProtoExField(101000)]
        public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
        [ProtoExField(101100)]
        public TotemSecretDTO ___totemSecretUpdate__;
        [ProtoExField(101200)]
        public List<FighterReceiveExpDTO> ___receiveExps__;
        [ProtoExField(101300)]
        public ColosseoRankAlertDTO ___colosseoRankAlter__;
        [ProtoExField(101400)]
        public NewMailDTO ___newMail__;
        [ProtoExField(101500)]
        public List<TrialDTO> ___trialAlterList__;
        /// <summary>
        /// This list and the next hold bare ints rather than DTO objects.
        /// </summary>
        [ProtoExField(101600)]
        public List<int> ___openFuncSysList__;
        [ProtoExField(101700)]
        public List<int> ___shopAlterList__;
        [ProtoExField(101800)]
        public List<FightStatusChangeDTO> ___fightStatusChangeList__;
        [ProtoExField(101900)]
        public TeamInfoDTO ___expeditionTeamStatusAlter__;
        [ProtoExField(102000)]
        public GameDTO ___game__;
        [ProtoExField(102100)]
        public List<PayPlanDTO> ___payPlanAlterList__;
        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        /// <summary>
        /// Assigns nothing, so the ints start at 0 and every list or object field starts null until
        /// it is set.
        /// </summary>
        public BattleSkillDTO() { }
        /// <summary>
        /// Each property from here down passes straight through to the field of the same name
        /// wrapped in underscores, so writing the property and writing the field have the same
        /// effect.
        /// </summary>
        public int itemID { get { return __itemID__; } set { this.__itemID__ = value; } }
        public int level { get { return __level__; } set { this.__level__ = value; } }
        public int targetNum { get { return __targetNum__; } set { this.__targetNum__ = value; } }
        public List<int> attakTimesPros { get { return __attakTimesPros__; } set { this.__attakTimesPros__ = value; } }
        public List<BuffPackDTO> buffPacks { get { return __buffPacks__; } set { this.__buffPacks__ = value; } }
        /// <summary>
        /// The alteration properties keep one leading underscore, while their backing fields have
        /// three.
        /// </summary>
        public List<ResourcesAlterDTO> _resourcesAlterList { get { return ___resourcesAlterList__; } set { this.___resourcesAlterList__ = value; } }
        public List<FighterReceiveDTO> _fighterReceiveList { get { return ___fighterReceiveList__; } set { this.___fighterReceiveList__ = value; } }
        public List<GoodsAlterDTO> _goodsAlterList { get { return ___goodsAlterList__; } set { this.___goodsAlterList__ = value; } }
        public List<MissionAlterDTO> _missionAlterList { get { return ___missionAlterList__; } set { this.___missionAlterList__ = value; } }
        public VipDTO _vipAlter { get { return ___vipAlter__; } set { this.___vipAlter__ = value; } }
        public List<CampaignLevelsDTO> _campaignLevelsAlterList { get { return ___campaignLevelsAlterList__; } set { this.___campaignLevelsAlterList__ = value; } }
        public CampaignChapterDTO _campaignChapterAlter { get { return ___campaignChapterAlter__; } set { this.___campaignChapterAlter__ = value; } }
        public AwardListDTO _campaignGodAward { get { return ___campaignGodAward__; } set { this.___campaignGodAward__ = value; } }
        public List<ShopStateDTO> _shopStateAlterList { get { return ___shopStateAlterList__; } set { this.___shopStateAlterList__ = value; } }
        public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels { get { return ___expeditionChallangeLevels__; } set { this.___expeditionChallangeLevels__ = value; } }
        public TotemSecretDTO _totemSecretUpdate { get { return ___totemSecretUpdate__; } set { this.___totemSecretUpdate__ = value; } }
        public List<FighterReceiveExpDTO> _receiveExps { get { return ___receiveExps__; } set { this.___receiveExps__ = value; } }
        public ColosseoRankAlertDTO _colosseoRankAlter { get { return ___colosseoRankAlter__; } set { this.___colosseoRankAlter__ = value; } }
        public NewMailDTO _newMail { get { return ___newMail__; } set { this.___newMail__ = value; } }
        public List<TrialDTO> _trialAlterList { get { return ___trialAlterList__; } set { this.___trialAlterList__ = value; } }
        public List<int> _openFuncSysList { get { return ___openFuncSysList__; } set { this.___openFuncSysList__ = value; } }
        public List<int> _shopAlterList { get { return ___shopAlterList__; } set { this.___shopAlterList__ = value; } }
        public List<FightStatusChangeDTO> _fightStatusChangeList { get { return ___fightStatusChangeList__; } set { this.___fightStatusChangeList__ = value; } }
        public TeamInfoDTO _expeditionTeamStatusAlter { get { return ___expeditionTeamStatusAlter__; } set { this.___expeditionTeamStatusAlter__ = value; } }
        public GameDTO _game { get { return ___game__; } set { this.___game__ = value; } }
        public List<PayPlanDTO> _payPlanAlterList { get { return ___payPlanAlterList__; } set { this.___payPlanAlterList__ = value; } }
        public UnionCastleDTO _castle { get { return ___castle__; } set { this.___castle__ = value; } }
        public UnionWarInfoDTO _unionWarInfo { get { return ___unionWarInfo__; } set { this.___unionWarInfo__ = value; } }
        /// <summary>
        /// Returns the same number that ProtoExContract gives the class, so code that reads DTO_ID
        /// sees the id that the attribute declares.
        /// </summary>
        public override int DTO_ID { get { return 10230400; } }
    }
}
