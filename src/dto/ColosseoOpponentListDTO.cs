/*
 * Carries a list of ColosseoOpponentDTO under tag 1 alongside the shared alteration block, using
 * the same field-plus-property layout as its element type. Each opponent in the list can also
 * carry alteration payloads, so data of one kind may sit on the wrapper, on individual entries, or
 * on both. The class does not merge or reconcile these. The list is stored exactly as assigned,
 * with no ordering by rank or any other field.
 */
using System;
using bralania.core;

namespace dto
{
    /// <summary>
    /// 10470400 is the value DTO_ID returns below. It differs from the element type's 10470300, so
    /// the wrapper and its entries report distinct identifiers.
    /// </summary>
    [ProtoExContract(10470400)]
    public class ColosseoOpponentListDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// opponentList starts null until assigned. The setter keeps the caller's reference, so
        /// later additions to that list show up here. Nothing prevents the same ColosseoOpponentDTO
        /// from appearing twice, or two entries from sharing a rank.
        /// </summary>
        [ProtoExField(1)]
        public System.Collections.Generic.List<dto.ColosseoOpponentDTO> __opponentList__;

        public System.Collections.Generic.List<dto.ColosseoOpponentDTO> opponentList
        {
            get { return __opponentList__; }
            set { __opponentList__ = value; }
        }

        /// <summary>
        /// Alteration block, matching the other three classes tag for tag from 100000 to 102300,
        /// with no member at 100600.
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
        /// The VipDTO member holds at most one object. A null value here is distinct from an empty
        /// list elsewhere in the block.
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

        /// <summary>
        /// Holds a single ColosseoRankAlertDTO. Nothing here ties it to the rank values inside
        /// opponentList.
        /// </summary>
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

        /// <summary>
        /// Another list member: it starts null and shares the assigned list rather than copying it.
        /// </summary>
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
        /// Returns a constant, so the result does not depend on how many opponents the list holds,
        /// or on whether it is null.
        /// </summary>
        public override int DTO_ID
        {
            get { return 10470400; }
        }
    }
}
