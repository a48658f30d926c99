/*
 * Describes a whole battlefield: a 64-bit battlefield id, a battle type, a list of BattleTeamDTO
 * teams and a profile id in fields tagged 1 to 4. Each team in turn holds its own formation list,
 * so data nests from battlefield to team to formation. The same alteration block used by
 * BattleTeamDTO and BattleSkillDTO follows, tagged from 100000. Public fields marked with
 * ProtoExField hold all the state, and each property only forwards to its field.
 */
using bralania.core;
using System.Collections.Generic;

namespace dto
{
    /// <summary>
    /// This number must match the value that DTO_ID returns at the end of the class.
    /// </summary>
    [ProtoExContract(10230000)]
    public class BattlefieldDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// This is a long, unlike the int ids in the other two battle DTOs, so code that copies it
        /// into an int field would drop the upper 32 bits.
        /// </summary>
        [ProtoExField(1)]
        public long __battlefieldID__;
        [ProtoExField(2)]
        public int __battleType__;
        /// <summary>
        /// Holds the teams of this battlefield as full BattleTeamDTO objects, each with its own
        /// alteration block. The list stays null until it is assigned.
        /// </summary>
        [ProtoExField(3)]
        public List<BattleTeamDTO> __battleTeamList__;
        [ProtoExField(4)]
        public int __profileID__;
        /// <summary>
        /// The alteration fields begin here. Their tags and types match the other two battle DTOs,
        /// stepping by 100 up to 102300 and leaving out 100600.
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
        [ProtoExField(101600)]
        public List<int> ___openFuncSysList__;
        [ProtoExField(101700)]
        public List<int> ___shopAlterList__;
        [ProtoExField(101800)]
        public List<FightStatusChangeDTO> ___fightStatusChangeList__;
        [ProtoExField(101900)]
        public TeamInfoDTO ___expeditionTeamStatusAlter__;
        /// <summary>
        /// This one and the fields after it hold single objects, apart from the pay plan list.
        /// </summary>
        [ProtoExField(102000)]
        public GameDTO ___game__;
        [ProtoExField(102100)]
        public List<PayPlanDTO> ___payPlanAlterList__;
        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        /// <summary>
        /// Initialises nothing, so battlefieldID, battleType and profileID start at 0 and every
        /// reference field starts null.
        /// </summary>
        public BattlefieldDTO() { }
        /// <summary>
        /// A plain forwarder, like every property below; the property and its field always hold the
        /// same value because the property stores nothing of its own.
        /// </summary>
        public long battlefieldID { get { return __battlefieldID__; } set { this.__battlefieldID__ = value; } }
        public int battleType { get { return __battleType__; } set { this.__battleType__ = value; } }
        public List<BattleTeamDTO> battleTeamList { get { return __battleTeamList__; } set { this.__battleTeamList__ = value; } }
        public int profileID { get { return __profileID__; } set { this.__profileID__ = value; } }
        /// <summary>
        /// The alteration properties use one leading underscore, which mirrors the three
        /// underscores on their fields.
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
        /// Matches the ProtoExContract number on the class, so the attribute and this override
        /// report the same type id.
        /// </summary>
        public override int DTO_ID { get { return 10230000; } }
    }
}
