/*
 * Describes one team in a battle: a camp number, a name, a list of BattleFormationDTO entries and
 * a team id in fields tagged 1 to 4. These are followed by the same alteration block, tagged from
 * 100000 upward, that the other battle DTOs carry. All state sits in public fields marked with
 * ProtoExField, and the properties below only forward to them. BattlefieldDTO holds a list of
 * these objects, so a team is reached through its battlefield.
 */
using bralania.core;
using System.Collections.Generic;

namespace dto
{
    /// <summary>
    /// DTO_ID at the bottom returns this same number, and the two have to be changed together.
    /// </summary>
    [ProtoExContract(10230100)]
    public class BattleTeamDTO : DTO, WithAlterDTO
    {
        [ProtoExField(1)]
        public int __camp__;
        /// <summary>
        /// The only string in the class; it defaults to null, not to an empty string, when nothing
        /// sets it.
        /// </summary>
        [ProtoExField(2)]
        public string __name__;
        /// <summary>
        /// Each entry is a BattleFormationDTO, the next level of nesting below a team; the list is
        /// null until assigned.
        /// </summary>
        [ProtoExField(3)]
        public List<BattleFormationDTO> __formationList__;
        /// <summary>
        /// The team id is tagged 4, after the formation list, so the tag order differs from the
        /// order the name suggests.
        /// </summary>
        [ProtoExField(4)]
        public int __teamID__;
        /// <summary>
        /// The alteration fields start here, with the same tags and types as in BattleSkillDTO and
        /// BattlefieldDTO. The tags run in steps of 100 from 100000 to 102300, with 100600 skipped.
        /// </summary>
        [ProtoExField(100000)]
        public List<ResourcesAlterDTO> ___resourcesAlterList__;
        [ProtoExField(100100)]
        public List<FighterReceiveDTO> ___fighterReceiveList__;
        [ProtoExField(100200)]
        public List<GoodsAlterDTO> ___goodsAlterList__;
        [ProtoExField(100300)]
        public List<MissionAlterDTO> ___missionAlterList__;
        /// <summary>
        /// Unlike most of the neighbouring entries, this one and several after it hold a single
        /// object rather than a list.
        /// </summary>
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
        [ProtoExField(102000)]
        public GameDTO ___game__;
        [ProtoExField(102100)]
        public List<PayPlanDTO> ___payPlanAlterList__;
        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        /// <summary>
        /// Sets nothing, so camp and teamID read 0 and name, formationList and every alteration
        /// field read null on a fresh instance.
        /// </summary>
        public BattleTeamDTO() { }
        /// <summary>
        /// The properties from here on read and write the fields above without any check, so
        /// assigning null or a negative number is stored as given.
        /// </summary>
        public int camp { get { return __camp__; } set { this.__camp__ = value; } }
        public string name { get { return __name__; } set { this.__name__ = value; } }
        public List<BattleFormationDTO> formationList { get { return __formationList__; } set { this.__formationList__ = value; } }
        public int teamID { get { return __teamID__; } set { this.__teamID__ = value; } }
        /// <summary>
        /// The property names drop two of the three leading underscores of their backing fields.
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
        /// Gives the same id as the class attribute, so both ways of asking for the type's id
        /// agree.
        /// </summary>
        public override int DTO_ID { get { return 10230100; } }
    }
}
