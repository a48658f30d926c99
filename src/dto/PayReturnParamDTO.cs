/*
 * Holds the values reported back after a payment, namely an amount, a diamond count, a VIP
 * experience value and a string key, together with the shared block of optional alter fields. The
 * class number 10530408 appears both on the ProtoExContract attribute and in DTO_ID. Each property
 * passes straight through to a public field with no validation or copying, so those fields are the
 * only state and can be filled in any order.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace dto
{
    /// <summary>
    /// 10530408 has different leading digits from the 1087 numbers of the two pay plan classes, so
    /// it cannot be derived from theirs and has to be used as written.
    /// </summary>
    [ProtoExContract(10530408)]
    public class PayReturnParamDTO : DTO, WithAlterDTO
    {

        /// <summary>
        /// amount is an int here, unlike the float amount of PayPlanOrderDTO, so it only holds
        /// whole values. Like diamond and vipExp, it tops out at 2147483647 and reads 0 until set.
        /// </summary>
        [ProtoExField(1)]
        public int __amount__;

        /// <summary>
        /// diamond and vipExp are independent ints. Nothing in this class computes one from amount
        /// or checks them against each other, so any combination, including negatives, is accepted.
        /// </summary>
        [ProtoExField(2)]
        public int __diamond__;

        [ProtoExField(3)]
        public int __vipExp__;

        /// <summary>
        /// The key takes tag 200000, above the whole alter block that ends at 102300, so its number
        /// stays outside the range occupied by the generated code. It reads null until set, and an
        /// empty string is a different value from null.
        /// </summary>
        [ProtoExField(200000)]
        public string __key__;

        #region generator alter code

        /// <summary>
        /// This block has the same tags, types and names as the alter block of the other DTOs in
        /// this document: 100000 to 102300 in steps of 100, with 100600 unused.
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
        public List<Int32> ___openFuncSysList__;
        [ProtoExField(101700)] 
        public List<Int32> ___shopAlterList__;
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
        
        public int amount
        {
            set { __amount__ = value; }
            get { return __amount__; }
        }
        public int diamond
        {
            set { __diamond__ = value; }
            get { return __diamond__; }
        }
        public int vipExp
        {
            set { __vipExp__ = value; }
            get { return __vipExp__; }
        }
        /// <summary>
        /// key shares the string reference held in __key__. C# strings are immutable, so sharing it
        /// cannot change this DTO afterwards, unlike the list properties below, whose returned
        /// lists can be edited in place.
        /// </summary>
        public string key
        {
            set { __key__ = value; }
            get { return __key__; }
        }
        /// <summary>
        /// Like each list property in this block, the getter returns the stored list itself and the
        /// setter keeps the caller's list, so both sides see later additions.
        /// </summary>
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
        /// Returns 10530408, the same number given to ProtoExContract on the class; changing one
        /// without the other leaves the class with two different numbers.
        /// </summary>
        public override int DTO_ID {
            get {
                return 10530408;
            }
        }
    }
}
