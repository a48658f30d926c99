/*
 * Holds one equipment item as a plain data record: an id, an item id, a nested ability object and
 * an index. These are followed by the same block of optional alteration fields that the other
 * classes here carry. Each property is a pass-through to a public field tagged with a ProtoExField
 * number, so reading or writing through either one gives the same result. The class number appears
 * twice, once in ProtoExContract and once in the DTO_ID override. Nothing is computed, and no
 * order of calls is required.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace dto{
    /// <summary>
    /// 10380100 is repeated as the DTO_ID return value below. Both have to change together, or the
    /// class ends up with two different identifiers.
    /// </summary>
    [ProtoExContract(10380100)]
    public class EquipDTO : DTO,WithAlterDTO{
        /// <summary>
        /// Payload field number 1, an Int64 that defaults to 0 when it is never assigned.
        /// </summary>
        [ProtoExField(1)]
        public Int64 __id__;
        /// <summary>
        /// Payload field number 2. It is Int32 while id is Int64, so an item id above 2147483647
        /// cannot be stored here even though an id of that size fits in the field above.
        /// </summary>
        [ProtoExField(2)]
        public Int32 __itemID__;
        /// <summary>
        /// Payload field number 3, a nested object reference that stays null until one is assigned.
        /// </summary>
        [ProtoExField(3)]
        public FightAbilitysDTO __abilitys__;
        /// <summary>
        /// Payload field number 4. It defaults to 0, so index 0 and an unset index look the same.
        /// </summary>
        [ProtoExField(4)]
        public Int32 __index__;
        /// <summary>
        /// The alteration block starts at 100000. That leaves numbers 5 and up free for new payload
        /// fields without clashing with the block.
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
        /// <summary>
        /// After 100500 the numbering skips to 100700, so 100600 is not taken by any field of this
        /// class.
        /// </summary>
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
        /// <summary>
        /// The constructor is empty, so id, itemID and index start at 0 and every reference field,
        /// including abilitys, starts null.
        /// </summary>
        public EquipDTO(){
        }
        public Int64 id {
            get{ return __id__; }
            set { __id__ = value; }
        }
        public Int32 itemID {
            get{ return __itemID__; }
            set { __itemID__ = value; }
        }
        /// <summary>
        /// Returns the stored FightAbilitysDTO instance itself, so changing its members through
        /// this property changes the object held in __abilitys__.
        /// </summary>
        public FightAbilitysDTO abilitys {
            get{ return __abilitys__; }
            set { __abilitys__ = value; }
        }
        public Int32 index {
            get{ return __index__; }
            set { __index__ = value; }
        }
        /// <summary>
        /// The underscore-prefixed properties each forward to the triple-underscore field with the
        /// same stem. They add no validation, so null and empty lists pass through unchanged.
        /// </summary>
        public List<ResourcesAlterDTO> _resourcesAlterList {
            get{ return ___resourcesAlterList__; }
            set { ___resourcesAlterList__ = value; }
        }
        public List<FighterReceiveDTO> _fighterReceiveList {
            get{ return ___fighterReceiveList__; }
            set { ___fighterReceiveList__ = value; }
        }
        public List<GoodsAlterDTO> _goodsAlterList {
            get{ return ___goodsAlterList__; }
            set { ___goodsAlterList__ = value; }
        }
        public List<MissionAlterDTO> _missionAlterList {
            get{ return ___missionAlterList__; }
            set { ___missionAlterList__ = value; }
        }
        public VipDTO _vipAlter {
            get{ return ___vipAlter__; }
            set { ___vipAlter__ = value; }
        }
        public List<CampaignLevelsDTO> _campaignLevelsAlterList {
            get{ return ___campaignLevelsAlterList__; }
            set { ___campaignLevelsAlterList__ = value; }
        }
        public CampaignChapterDTO _campaignChapterAlter {
            get{ return ___campaignChapterAlter__; }
            set { ___campaignChapterAlter__ = value; }
        }
        public AwardListDTO _campaignGodAward {
            get{ return ___campaignGodAward__; }
            set { ___campaignGodAward__ = value; }
        }
        public List<ShopStateDTO> _shopStateAlterList {
            get{ return ___shopStateAlterList__; }
            set { ___shopStateAlterList__ = value; }
        }
        public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
            get{ return ___expeditionChallangeLevels__; }
            set { ___expeditionChallangeLevels__ = value; }
        }
        public TotemSecretDTO _totemSecretUpdate {
            get{ return ___totemSecretUpdate__; }
            set { ___totemSecretUpdate__ = value; }
        }
        public List<FighterReceiveExpDTO> _receiveExps {
            get{ return ___receiveExps__; }
            set { ___receiveExps__ = value; }
        }
        public ColosseoRankAlertDTO _colosseoRankAlter {
            get{ return ___colosseoRankAlter__; }
            set { ___colosseoRankAlter__ = value; }
        }
        public NewMailDTO _newMail {
            get{ return ___newMail__; }
            set { ___newMail__ = value; }
        }
        public List<TrialDTO> _trialAlterList {
            get{ return ___trialAlterList__; }
            set { ___trialAlterList__ = value; }
        }
        public List<Int32> _openFuncSysList {
            get{ return ___openFuncSysList__; }
            set { ___openFuncSysList__ = value; }
        }
        public List<Int32> _shopAlterList {
            get{ return ___shopAlterList__; }
            set { ___shopAlterList__ = value; }
        }
        public List<FightStatusChangeDTO> _fightStatusChangeList {
            get{ return ___fightStatusChangeList__; }
            set { ___fightStatusChangeList__ = value; }
        }
        public TeamInfoDTO _expeditionTeamStatusAlter {
            get{ return ___expeditionTeamStatusAlter__; }
            set { ___expeditionTeamStatusAlter__ = value; }
        }
        public GameDTO _game {
            get{ return ___game__; }
            set { ___game__ = value; }
        }
        public List<PayPlanDTO> _payPlanAlterList {
            get{ return ___payPlanAlterList__; }
            set { ___payPlanAlterList__ = value; }
        }
        public UnionCastleDTO _castle {
            get{ return ___castle__; }
            set { ___castle__ = value; }
        }
        public UnionWarInfoDTO _unionWarInfo {
            get{ return ___unionWarInfo__; }
            set { ___unionWarInfo__ = value; }
        }
        /// <summary>
        /// Returns the constant 10380100, which matches the ProtoExContract number on the class.
        /// </summary>
        public override int DTO_ID {
            get{
                return 10380100;
            }
        }
    }
}
