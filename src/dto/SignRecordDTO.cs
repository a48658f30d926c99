/*
 * Holds a sign record as a flat object that is read and written field by field. Its own data sits
 * at tags 1 and 2: a list of reward items and an integer count. A block of alteration fields
 * follows, tagged from 100000 upward. Each field is public and has a property that passes straight
 * through to it, so code using either one sees the same storage.
 */
using bralania.core;
using System.Collections.Generic;
using dto;
namespace dto{
	/// <summary>
	/// The same literal number is returned again by DTO_ID at the end of the class. Nothing in the
	/// code derives one from the other, so a change to one has to be made to both.
	/// </summary>
	[ProtoExContract(10760100)]
	public class SignRecordDTO: DTO,WithAlterDTO {
		/// <summary>
		/// Each element is a SignRewardItemDTO, which carries its own signNum. Nothing here checks
		/// that those values agree with this record's signNum.
		/// </summary>
		[ProtoExField(1)]
		public List<SignRewardItemDTO> __rewardItemList__;
		/// <summary>
		/// Left unset, this int stays 0, so a zero count cannot be told apart from a count that was
		/// never filled in.
		/// </summary>
		[ProtoExField(2)]
		public int __signNum__;
		/// <summary>
		/// From here to the last field, the tags, names and types are repeated exactly in
		/// SignRewardItemDTO, SkillDTO and SkillUpgradeRequestDTO. The tags rise in steps of 100
		/// above 100000.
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
		/// This is a single object rather than a list, like the other single-object entries in this
		/// block, and it stays null until assigned.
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
		/// <summary>
		/// This list and the one after it hold bare ints rather than DTO objects.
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
		/// The constructor assigns nothing, so on a new instance every list and object field is
		/// null and both ints are 0. Callers should test for null before iterating any list.
		/// </summary>
		public SignRecordDTO(){
		}
		/// <summary>
		/// The setter keeps the caller's list reference without copying it, and the getter returns
		/// that same list. Adding to the returned list therefore changes this record directly.
		/// </summary>
		public List<SignRewardItemDTO> rewardItemList{
			set {
				__rewardItemList__ = value;
			}
			get {
				return __rewardItemList__;
			}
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
		/// Each underscore-prefixed property reads and writes only the matching three-underscore
		/// field and applies no checks.
		/// </summary>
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
		/// Returns 10760100, the attribute's number. SignRewardItemDTO returns 10760200, which
		/// differs only in the hundreds digit.
		/// </summary>
		public override int DTO_ID { 
			get { 
				return 10760100;
			}
		}
	}
}
