/*
 * Describes one reward item inside a sign record. The item's own data is at tags 1 to 5: a count,
 * an award list, an item id, a VIP level and a state integer. After that comes the same alteration
 * block used by the other DTOs here. Every field is public and paired with a pass-through
 * property, and the class number is given twice, once in the attribute and once in DTO_ID.
 */
using bralania.core;
using System.Collections.Generic;
using dto;
namespace dto{
	/// <summary>
	/// This number is repeated literally in DTO_ID below. It sits next to SignRecordDTO's 10760100.
	/// </summary>
	[ProtoExContract(10760200)]
	public class SignRewardItemDTO: DTO,WithAlterDTO {
		/// <summary>
		/// This field has the same name and type as SignRecordDTO.signNum but is stored separately
		/// for each item. The code does not link the two.
		/// </summary>
		[ProtoExField(1)]
		public int __signNum__;
		/// <summary>
		/// The award list is held by reference and is null until set.
		/// </summary>
		[ProtoExField(2)]
		public AwardListDTO __awardList__;
		/// <summary>
		/// This is a plain int with no lookup or validation, and it reads 0 when never assigned.
		/// </summary>
		[ProtoExField(3)]
		public int __itemID__;
		/// <summary>
		/// This is stored as a bare int and compared with nothing in this class. Any VIP comparison
		/// happens elsewhere, and an unset value reads as 0.
		/// </summary>
		[ProtoExField(4)]
		public int __doubleRewardVipLevel__;
		/// <summary>
		/// The meaning of the state values is not defined in this class. A new item reports 0 until
		/// state is assigned.
		/// </summary>
		[ProtoExField(5)]
		public int __state__;
		/// <summary>
		/// The alteration block starts here and matches the one in SignRecordDTO tag for tag.
		/// Changing a field in only one class leaves the classes with different layouts.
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
		/// <summary>
		/// This uses the same AwardListDTO type as awardList at tag 2 but is a separate field.
		/// Setting one never fills the other.
		/// </summary>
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
		/// The empty constructor leaves every reference null and every int 0. A reader must not
		/// assume that awardList or any alteration list exists.
		/// </summary>
		public SignRewardItemDTO(){
		}
		public int signNum{
			set {
				__signNum__ = value;
			}
			get {
				return __signNum__;
			}
		}
		/// <summary>
		/// The getter returns the stored object itself, so edits made through it change this item
		/// without any setter call.
		/// </summary>
		public AwardListDTO awardList{
			set {
				__awardList__ = value;
			}
			get {
				return __awardList__;
			}
		}
		public int itemID{
			set {
				__itemID__ = value;
			}
			get {
				return __itemID__;
			}
		}
		/// <summary>
		/// Any int is accepted here, including negative values, because the setter applies no range
		/// check.
		/// </summary>
		public int doubleRewardVipLevel{
			set {
				__doubleRewardVipLevel__ = value;
			}
			get {
				return __doubleRewardVipLevel__;
			}
		}
		/// <summary>
		/// Assignment simply overwrites the previous state. No transition between values is
		/// enforced here.
		/// </summary>
		public int state{
			set {
				__state__ = value;
			}
			get {
				return __state__;
			}
		}
		public List<ResourcesAlterDTO> _resourcesAlterList{
			set {
				___resourcesAlterList__ = value;
			}
			get {
				return ___resourcesAlterList__;
			}
		}
		public List<FighterReceiveDTO> _fighterReceiveList{
			set {
				___fighterReceiveList__ = value;
			}
			get {
				return ___fighterReceiveList__;
			}
		}
		public List<GoodsAlterDTO> _goodsAlterList{
			set {
				___goodsAlterList__ = value;
			}
			get {
				return ___goodsAlterList__;
			}
		}
		public List<MissionAlterDTO> _missionAlterList{
			set {
				___missionAlterList__ = value;
			}
			get {
				return ___missionAlterList__;
			}
		}
		public VipDTO _vipAlter{
			set {
				___vipAlter__ = value;
			}
			get {
				return ___vipAlter__;
			}
		}
		public List<CampaignLevelsDTO> _campaignLevelsAlterList{
			set {
				___campaignLevelsAlterList__ = value;
			}
			get {
				return ___campaignLevelsAlterList__;
			}
		}
		public CampaignChapterDTO _campaignChapterAlter{
			set {
				___campaignChapterAlter__ = value;
			}
			get {
				return ___campaignChapterAlter__;
			}
		}
		public AwardListDTO _campaignGodAward{
			set {
				___campaignGodAward__ = value;
			}
			get {
				return ___campaignGodAward__;
			}
		}
		public List<ShopStateDTO> _shopStateAlterList{
			set {
				___shopStateAlterList__ = value;
			}
			get {
				return ___shopStateAlterList__;
			}
		}
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels{
			set {
				___expeditionChallangeLevels__ = value;
			}
			get {
				return ___expeditionChallangeLevels__;
			}
		}
		public TotemSecretDTO _totemSecretUpdate{
			set {
				___totemSecretUpdate__ = value;
			}
			get {
				return ___totemSecretUpdate__;
			}
		}
		public List<FighterReceiveExpDTO> _receiveExps{
			set {
				___receiveExps__ = value;
			}
			get {
				return ___receiveExps__;
			}
		}
		public ColosseoRankAlertDTO _colosseoRankAlter{
			set {
				___colosseoRankAlter__ = value;
			}
			get {
				return ___colosseoRankAlter__;
			}
		}
		public NewMailDTO _newMail{
			set {
				___newMail__ = value;
			}
			get {
				return ___newMail__;
			}
		}
		public List<TrialDTO> _trialAlterList{
			set {
				___trialAlterList__ = value;
			}
			get {
				return ___trialAlterList__;
			}
		}
		public List<int> _openFuncSysList{
			set {
				___openFuncSysList__ = value;
			}
			get {
				return ___openFuncSysList__;
			}
		}
		public List<int> _shopAlterList{
			set {
				___shopAlterList__ = value;
			}
			get {
				return ___shopAlterList__;
			}
		}
		public List<FightStatusChangeDTO> _fightStatusChangeList{
			set {
				___fightStatusChangeList__ = value;
			}
			get {
				return ___fightStatusChangeList__;
			}
		}
		public TeamInfoDTO _expeditionTeamStatusAlter{
			set {
				___expeditionTeamStatusAlter__ = value;
			}
			get {
				return ___expeditionTeamStatusAlter__;
			}
		}
		public GameDTO _game{
			set {
				___game__ = value;
			}
			get {
				return ___game__;
			}
		}
		public List<PayPlanDTO> _payPlanAlterList{
			set {
				___payPlanAlterList__ = value;
			}
			get {
				return ___payPlanAlterList__;
			}
		}
		public UnionCastleDTO _castle{
			set {
				___castle__ = value;
			}
			get {
				return ___castle__;
			}
		}
		public UnionWarInfoDTO _unionWarInfo{
			set {
				___unionWarInfo__ = value;
			}
			get {
				return ___unionWarInfo__;
			}
		}
		/// <summary>
		/// Returns 10760200, matching the ProtoExContract attribute on this class.
		/// </summary>
		public override int DTO_ID { 
			get { 
				return 10760200;
			}
		}
	}
}
