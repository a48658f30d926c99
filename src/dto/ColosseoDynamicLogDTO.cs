/*
 * Holds one log entry made of a 64-bit time value, two Int32 rank values, a win flag, an opponent
 * name and an opponent head number, followed by a block of optional alteration payloads. Each
 * value lives in a public field tagged with a ProtoExField number. A property of matching name
 * reads and writes that same field with no checks, so code may use either path and will see the
 * same value. The class derives from DTO, implements WithAlterDTO and overrides DTO_ID. Nothing
 * here builds, validates or combines the values; callers fill and read them directly.
 */
using System;
using bralania.core;

namespace dto
{
    /// <summary>
    /// The contract number 10470700 is the same constant DTO_ID returns at the bottom of the class,
    /// so the two identifiers only agree while both are edited together.
    /// </summary>
    [ProtoExContract(10470700)]
    public class ColosseoDynamicLogDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// Tags 1 to 6 carry the entry's own data. Tags from 100000 upward hold the alteration
        /// block, which recurs with identical numbers in the other three classes of this document.
        /// </summary>
        [ProtoExField(1)]
        public System.Int64 __logTime__;

        /// <summary>
        /// The property has no backing storage of its own: setting logTime writes __logTime__
        /// directly. A value written through either name can be read back through the other.
        /// </summary>
        public System.Int64 logTime
        {
            get { return __logTime__; }
            set { __logTime__ = value; }
        }

        /// <summary>
        /// oldRank and rank are stored independently. For an entry with oldRank 15 and rank 9, both
        /// numbers are kept exactly as given, and nothing in this class derives, checks or orders
        /// the difference between them.
        /// </summary>
        [ProtoExField(2)]
        public System.Int32 __oldRank__;

        public System.Int32 oldRank
        {
            get { return __oldRank__; }
            set { __oldRank__ = value; }
        }

        [ProtoExField(3)]
        public System.Int32 __rank__;

        public System.Int32 rank
        {
            get { return __rank__; }
            set { __rank__ = value; }
        }

        /// <summary>
        /// A new instance starts with win false, so an entry whose flag is never assigned reads as
        /// false rather than as unset.
        /// </summary>
        [ProtoExField(4)]
        public System.Boolean __win__;

        public System.Boolean win
        {
            get { return __win__; }
            set { __win__ = value; }
        }

        /// <summary>
        /// opponentName starts null and the setter accepts null, so a reader cannot assume a string
        /// is present.
        /// </summary>
        [ProtoExField(5)]
        public System.String __opponentName__;

        public System.String opponentName
        {
            get { return __opponentName__; }
            set { __opponentName__ = value; }
        }
        [ProtoExField(6)]
        public System.Int32 __opponentHead__;

        public System.Int32 opponentHead
        {
            get { return __opponentHead__; }
            set { __opponentHead__ = value; }
        }

        /// <summary>
        /// First of 23 alteration members, tagged 100000 to 102300 in steps of 100. Each starts
        /// null. The list setters store the reference they are given rather than a copy, so later
        /// changes to the caller's list show through this DTO.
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

        /// <summary>
        /// Unlike the lists around it, this member holds a single VipDTO. The block mixes single
        /// objects and collections, and a null here is distinct from an empty list elsewhere.
        /// </summary>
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

        /// <summary>
        /// The tag steps from 100500 straight to 100700; no member in this class carries 100600.
        /// </summary>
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

        /// <summary>
        /// This member and the one at 101700 hold plain Int32 lists rather than nested DTOs, so
        /// their elements are numbers with no further structure here.
        /// </summary>
        [ProtoExField(101600)]
        public System.Collections.Generic.List<System.Int32> ___openFuncSysList__;

        public System.Collections.Generic.List<System.Int32> _openFuncSysList
        {
            get { return ___openFuncSysList__; }
            set { ___openFuncSysList__ = value; }
        }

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

        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        public UnionWarInfoDTO _unionWarInfo
        {
            get { return ___unionWarInfo__; }
            set { ___unionWarInfo__ = value; }
        }

        /// <summary>
        /// Overrides the base DTO member with a constant, so every instance reports 10470700
        /// whatever its fields contain.
        /// </summary>
        public override int DTO_ID
        {
            get { return 10470700; }
        }
    }
}
