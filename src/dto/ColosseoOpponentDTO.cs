/*
 * Describes one opponent entry: rank, an item number, a 64-bit id, name, head, level, gender, a
 * 64-bit player id, union name and power, plus the shared alteration block. Each value is a public
 * field with a ProtoExField number and a same-named property that reads and writes it unchanged.
 * ColosseoOpponentListDTO holds instances of this type in its opponentList, so each listed
 * opponent can carry its own alteration payloads. DTO_ID returns the same constant given to the
 * ProtoExContract attribute.
 */
using System;
using bralania.core;

namespace dto
{
    /// <summary>
    /// 10470300 is repeated as the DTO_ID constant at the end of the class.
    /// </summary>
    [ProtoExContract(10470300)]
    public class ColosseoOpponentDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// Numbering of the entry's own fields begins at 2. No field here carries tag 1, 3, 4 or 6,
        /// so a field added with one of those numbers would not collide with any member of this
        /// class.
        /// </summary>
        [ProtoExField(2)]
        public System.Int32 __rank__;

        public System.Int32 rank
        {
            get { return __rank__; }
            set { __rank__ = value; }
        }

        /// <summary>
        /// itemID is an Int32 with no link in this class to id or playerID, and it defaults to 0
        /// when never set.
        /// </summary>
        [ProtoExField(5)]
        public System.Int32 __itemID__;

        public System.Int32 itemID
        {
            get { return __itemID__; }
            set { __itemID__ = value; }
        }

        /// <summary>
        /// Two separate 64-bit identifiers exist, id here and playerID at tag 12. Nothing keeps
        /// them equal or related, so code reading one cannot infer the other.
        /// </summary>
        [ProtoExField(7)]
        public System.Int64 __id__;

        public System.Int64 id
        {
            get { return __id__; }
            set { __id__ = value; }
        }

        /// <summary>
        /// name and unionName start null. An instance that never sets unionName reads null, not an
        /// empty string.
        /// </summary>
        [ProtoExField(8)]
        public System.String __name__;

        public System.String name
        {
            get { return __name__; }
            set { __name__ = value; }
        }
        /// <summary>
        /// head is an Int32 kept exactly as assigned. This class neither looks it up nor checks its
        /// range.
        /// </summary>
        [ProtoExField(9)]
        public System.Int32 __head__;

        public System.Int32 head
        {
            get { return __head__; }
            set { __head__ = value; }
        }
        [ProtoExField(10)]
        public System.Int32 __level__;

        public System.Int32 level
        {
            get { return __level__; }
            set { __level__ = value; }
        }
        /// <summary>
        /// gender is an Int32, not an enum, so any integer is accepted. A new instance reports 0.
        /// </summary>
        [ProtoExField(11)]
        public System.Int32 __gender__;

        public System.Int32 gender
        {
            get { return __gender__; }
            set { __gender__ = value; }
        }
        [ProtoExField(12)]
        public System.Int64 __playerID__;

        public System.Int64 playerID
        {
            get { return __playerID__; }
            set { __playerID__ = value; }
        }
        [ProtoExField(13)]
        public System.String __unionName__;

        public System.String unionName
        {
            get { return __unionName__; }
            set { __unionName__ = value; }
        }
        /// <summary>
        /// power is an Int32, so it cannot hold values above 2,147,483,647. Code that sums or
        /// scales it before assigning has to handle overflow itself.
        /// </summary>
        [ProtoExField(14)]
        public System.Int32 __power__;

        public System.Int32 power
        {
            get { return __power__; }
            set { __power__ = value; }
        }

        /// <summary>
        /// Start of the 23-member alteration block, identical in tags and types to the one in
        /// ColosseoDynamicLogDTO. Every member is null until assigned, and list setters share the
        /// caller's list.
        /// </summary>
        [ProtoExField(100000)]
        public System.Collections.Generic.List<ResourcesAlterDTO> ___resourcesAlterList__;

        public System.Collections.Generic.List<ResourcesAlterDTO> _resourcesAlterList
        {
            get { return ___resourcesAlterList__; }
            set { ___resourcesAlterList__ = value; }
        }

        [ProtoExField(100100)]
        public System.Collections.Generic.List<FighterReceiveDTO> ___fighterReceiveList__;

        public System.Collections.Generic.List<FighterReceiveDTO> _fighterReceiveList
        {
            get { return ___fighterReceiveList__; }
            set { ___fighterReceiveList__ = value; }
        }

        [ProtoExField(100200)]
        public System.Collections.Generic.List<GoodsAlterDTO> ___goodsAlterList__;

        public System.Collections.Generic.List<GoodsAlterDTO> _goodsAlterList
        {
            get { return ___goodsAlterList__; }
            set { ___goodsAlterList__ = value; }
        }

        [ProtoExField(100300)]
        public System.Collections.Generic.List<MissionAlterDTO> ___missionAlterList__;

        public System.Collections.Generic.List<MissionAlterDTO> _missionAlterList
        {
            get { return ___missionAlterList__; }
            set { ___missionAlterList__ = value; }
        }

        [ProtoExField(100400)]
        public VipDTO ___vipAlter__;

        public VipDTO _vipAlter
        {
            get { return ___vipAlter__; }
            set { ___vipAlter__ = value; }
        }

        [ProtoExField(100500)]
        public System.Collections.Generic.List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

        public System.Collections.Generic.List<CampaignLevelsDTO> _campaignLevelsAlterList
        {
            get { return ___campaignLevelsAlterList__; }
            set { ___campaignLevelsAlterList__ = value; }
        }

        [ProtoExField(100700)]
        public CampaignChapterDTO ___campaignChapterAlter__;

        public CampaignChapterDTO _campaignChapterAlter
        {
            get { return ___campaignChapterAlter__; }
            set { ___campaignChapterAlter__ = value; }
        }

        [ProtoExField(100800)]
        public AwardListDTO ___campaignGodAward__;

        public AwardListDTO _campaignGodAward
        {
            get { return ___campaignGodAward__; }
            set { ___campaignGodAward__ = value; }
        }

        [ProtoExField(100900)]
        public System.Collections.Generic.List<ShopStateDTO> ___shopStateAlterList__;

        public System.Collections.Generic.List<ShopStateDTO> _shopStateAlterList
        {
            get { return ___shopStateAlterList__; }
            set { ___shopStateAlterList__ = value; }
        }

        [ProtoExField(101000)]
        public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

        public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
        {
            get { return ___expeditionChallangeLevels__; }
            set { ___expeditionChallangeLevels__ = value; }
        }

        /// <summary>
        /// Single TotemSecretDTO rather than a list, like the other object-typed members of the
        /// block.
        /// </summary>
        [ProtoExField(101100)]
        public TotemSecretDTO ___totemSecretUpdate__;

        public TotemSecretDTO _totemSecretUpdate
        {
            get { return ___totemSecretUpdate__; }
            set { ___totemSecretUpdate__ = value; }
        }

        [ProtoExField(101200)]
        public System.Collections.Generic.List<FighterReceiveExpDTO> ___receiveExps__;

        public System.Collections.Generic.List<FighterReceiveExpDTO> _receiveExps
        {
            get { return ___receiveExps__; }
            set { ___receiveExps__ = value; }
        }

        [ProtoExField(101300)]
        public ColosseoRankAlertDTO ___colosseoRankAlter__;

        public ColosseoRankAlertDTO _colosseoRankAlter
        {
            get { return ___colosseoRankAlter__; }
            set { ___colosseoRankAlter__ = value; }
        }

        [ProtoExField(101400)]
        public NewMailDTO ___newMail__;

        public NewMailDTO _newMail
        {
            get { return ___newMail__; }
            set { ___newMail__ = value; }
        }

        [ProtoExField(101500)]
        public System.Collections.Generic.List<TrialDTO> ___trialAlterList__;

        public System.Collections.Generic.List<TrialDTO> _trialAlterList
        {
            get { return ___trialAlterList__; }
            set { ___trialAlterList__ = value; }
        }

        [ProtoExField(101600)]
        public System.Collections.Generic.List<System.Int32> ___openFuncSysList__;

        public System.Collections.Generic.List<System.Int32> _openFuncSysList
        {
            get { return ___openFuncSysList__; }
            set { ___openFuncSysList__ = value; }
        }

        /// <summary>
        /// The elements are Int32 values, not DTOs, so nothing here attaches meaning to them.
        /// </summary>
        [ProtoExField(101700)]
        public System.Collections.Generic.List<System.Int32> ___shopAlterList__;

        public System.Collections.Generic.List<System.Int32> _shopAlterList
        {
            get { return ___shopAlterList__; }
            set { ___shopAlterList__ = value; }
        }

        [ProtoExField(101800)]
        public System.Collections.Generic.List<FightStatusChangeDTO> ___fightStatusChangeList__;

        public System.Collections.Generic.List<FightStatusChangeDTO> _fightStatusChangeList
        {
            get { return ___fightStatusChangeList__; }
            set { ___fightStatusChangeList__ = value; }
        }

        [ProtoExField(101900)]
        public TeamInfoDTO ___expeditionTeamStatusAlter__;

        public TeamInfoDTO _expeditionTeamStatusAlter
        {
            get { return ___expeditionTeamStatusAlter__; }
            set { ___expeditionTeamStatusAlter__ = value; }
        }

        [ProtoExField(102000)]
        public GameDTO ___game__;

        public GameDTO _game
        {
            get { return ___game__; }
            set { ___game__ = value; }
        }

        [ProtoExField(102100)]
        public System.Collections.Generic.List<PayPlanDTO> ___payPlanAlterList__;

        public System.Collections.Generic.List<PayPlanDTO> _payPlanAlterList
        {
            get { return ___payPlanAlterList__; }
            set { ___payPlanAlterList__ = value; }
        }

        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;

        public UnionCastleDTO _castle
        {
            get { return ___castle__; }
            set { ___castle__ = value; }
        }

        /// <summary>
        /// Closes the block at tag 102300, the highest ProtoExField number in the class.
        /// </summary>
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        public UnionWarInfoDTO _unionWarInfo
        {
            get { return ___unionWarInfo__; }
            set { ___unionWarInfo__ = value; }
        }

        /// <summary>
        /// Constant override: every opponent reports 10470300 regardless of rank, id or any other
        /// field.
        /// </summary>
        public override int DTO_ID
        {
            get { return 10470300; }
        }
    }
}
