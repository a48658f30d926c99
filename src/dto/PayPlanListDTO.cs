/*
 * Holds the pay plans shown on the recharge screen together with a fixed block of optional change
 * entries. Each field is tagged with a number through the ProtoExField attribute from
 * bralania.core, and the class is tagged through ProtoExContract. Every tagged field is public and
 * is paired with a property that stores or returns the same reference with no checks, so callers
 * may use either route and no call order is needed. The class number 10870200 appears on the
 * contract attribute and again in DTO_ID.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace dto
{
    //充值界面计划信息
    [ProtoExContract(10870200)]
    public class PayPlanListDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// Tag 1 is the only field outside the alter block. Nothing initializes it, so it reads
        /// null until assigned, and a null list stays distinct from an empty one.
        /// </summary>
        [ProtoExField(1)]
        public List<PayPlanDTO> __payPlanList__;

        #region generator alter code

        /// <summary>
        /// The alter block starts at tag 100000 and rises by 100 to 102300, with 100600 left
        /// unused. The same tags, types and names recur in every other DTO in this document, so an
        /// entry added here keeps the classes aligned only if it gets a tag above 102300 and is
        /// added to each of them.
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
        /// ___openFuncSysList__ and the field after it hold bare Int32 values rather than DTO
        /// objects, so each element is copied by value when read, unlike the DTO elements of the
        /// other lists.
        /// </summary>
        [ProtoExField(101600)] 
        public List<Int32> ___openFuncSysList__;
        [ProtoExField(101700)] 
        public List<Int32> ___shopAlterList__;
        [ProtoExField(101800)] 
        public List<FightStatusChangeDTO> ___fightStatusChangeList__;
        [ProtoExField(101900)] 
        public TeamInfoDTO ___expeditionTeamStatusAlter__;
        [ProtoExField(102000)] 
        public GameDTO ___game__;
        /// <summary>
        /// This field has the same element type as __payPlanList__ but is a separate field with its
        /// own tag, so filling one leaves the other untouched: a message with three plans under tag
        /// 1 and nothing assigned here still reads null from ___payPlanAlterList__.
        /// </summary>
        [ProtoExField(102100)] 
        public List<PayPlanDTO> ___payPlanAlterList__;
        [ProtoExField(102200)] 
        public UnionCastleDTO ___castle__;
        [ProtoExField(102300)] 
        public UnionWarInfoDTO ___unionWarInfo__;
        
        /// <summary>
        /// Each property below is a plain pass-through: the setter stores the given reference and
        /// the getter returns that same object, so adding to a returned list changes this DTO's
        /// contents directly.
        /// </summary>
        public List<PayPlanDTO> payPlanList
        {
            set { __payPlanList__ = value; }
            get { return __payPlanList__; }
        }
        public List<ResourcesAlterDTO> _resourcesAlterList
        {
            set { ___resourcesAlterList__ = value; }
            get { return ___resourcesAlterList__; }
        }
        public List<FighterReceiveDTO> _fighterReceiveList
        {
            set { ___fighterReceiveList__ = value; }
            get { return ___fighterReceiveList__; }
        }
        public List<GoodsAlterDTO> _goodsAlterList
        {
            set { ___goodsAlterList__ = value; }
            get { return ___goodsAlterList__; }
        }
        public List<MissionAlterDTO> _missionAlterList
        {
            set { ___missionAlterList__ = value; }
            get { return ___missionAlterList__; }
        }
        public VipDTO _vipAlter
        {
            set { ___vipAlter__ = value; }
            get { return ___vipAlter__; }
        }
        public List<CampaignLevelsDTO> _campaignLevelsAlterList
        {
            set { ___campaignLevelsAlterList__ = value; }
            get { return ___campaignLevelsAlterList__; }
        }
        public CampaignChapterDTO _campaignChapterAlter
        {
            set { ___campaignChapterAlter__ = value; }
            get { return ___campaignChapterAlter__; }
        }
        public AwardListDTO _campaignGodAward
        {
            set { ___campaignGodAward__ = value; }
            get { return ___campaignGodAward__; }
        }
        public List<ShopStateDTO> _shopStateAlterList
        {
            set { ___shopStateAlterList__ = value; }
            get { return ___shopStateAlterList__; }
        }
        public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
        {
            set { ___expeditionChallangeLevels__ = value; }
            get { return ___expeditionChallangeLevels__; }
        }
        public TotemSecretDTO _totemSecretUpdate
        {
            set { ___totemSecretUpdate__ = value; }
            get { return ___totemSecretUpdate__; }
        }
        public List<FighterReceiveExpDTO> _receiveExps
        {
            set { ___receiveExps__ = value; }
            get { return ___receiveExps__; }
        }
        public ColosseoRankAlertDTO _colosseoRankAlter
        {
            set { ___colosseoRankAlter__ = value; }
            get { return ___colosseoRankAlter__; }
        }
        public NewMailDTO _newMail
        {
            set { ___newMail__ = value; }
            get { return ___newMail__; }
        }
        public List<TrialDTO> _trialAlterList
        {
            set { ___trialAlterList__ = value; }
            get { return ___trialAlterList__; }
        }
        public List<Int32> _openFuncSysList
        {
            set { ___openFuncSysList__ = value; }
            get { return ___openFuncSysList__; }
        }
        public List<Int32> _shopAlterList
        {
            set { ___shopAlterList__ = value; }
            get { return ___shopAlterList__; }
        }
        public List<FightStatusChangeDTO> _fightStatusChangeList
        {
            set { ___fightStatusChangeList__ = value; }
            get { return ___fightStatusChangeList__; }
        }
        public TeamInfoDTO _expeditionTeamStatusAlter
        {
            set { ___expeditionTeamStatusAlter__ = value; }
            get { return ___expeditionTeamStatusAlter__; }
        }
        public GameDTO _game
        {
            set { ___game__ = value; }
            get { return ___game__; }
        }
        /// <summary>
        /// As with every member here, reading _payPlanAlterList before any assignment gives null
        /// rather than an empty list, so code that iterates it needs its own null check.
        /// </summary>
        public List<PayPlanDTO> _payPlanAlterList
        {
            set { ___payPlanAlterList__ = value; }
            get { return ___payPlanAlterList__; }
        }
        public UnionCastleDTO _castle
        {
            set { ___castle__ = value; }
            get { return ___castle__; }
        }
        public UnionWarInfoDTO _unionWarInfo
        {
            set { ___unionWarInfo__ = value; }
            get { return ___unionWarInfo__; }
        }
        
        #endregion

        /// <summary>
        /// Returns the same constant as the ProtoExContract attribute on the class; changing only
        /// one of the two leaves this class with two different numbers.
        /// </summary>
        public override int DTO_ID {
            get {
                return 10870200;
            }
        }
    }
}
