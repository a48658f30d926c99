/*
 * Carries a skill upgrade message made of an item id and a level amount at tags 1 and 2. The
 * shared alteration fields follow from tag 100000 on. Every field is public and exposed through a
 * property that only stores and returns it, with no validation. The class number 10150200 is
 * written both in ProtoExContract and in DTO_ID.
 */
using bralania.core;
using System.Collections.Generic;
using dto;
namespace dto{
	/// <summary>
	/// This number is repeated by hand in DTO_ID, so both places have to change together.
	/// </summary>
	[ProtoExContract(10150200)]
	public class SkillUpgradeRequestDTO: DTO,WithAlterDTO {
		/// <summary>
		/// This field has the same name and type as SkillDTO.itemID. Nothing in the code connects
		/// an instance of this class to a particular SkillDTO.
		/// </summary>
		[ProtoExField(1)]
		public int __itemID__;
		/// <summary>
		/// The int defaults to 0, so an instance built without setting upLevel carries zero.
		/// </summary>
		[ProtoExField(2)]
		public int __upLevel__;
		/// <summary>
		/// The alteration fields that follow are identical in tags and types to those in the other
		/// three DTOs. A change to this list needs to be mirrored in each of them.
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
		/// This is a single object, not a list, and it stays null unless assigned.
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
		/// This list and _shopAlterList hold raw ints rather than DTO objects.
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
		/// The empty constructor leaves both ints at 0 and all alteration fields null. A caller has
		/// to set itemID and upLevel explicitly.
		/// </summary>
		public SkillUpgradeRequestDTO(){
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
		/// The setter takes any int, including negatives or values past a maximum level, because no
		/// bound is checked here.
		/// </summary>
		public int upLevel{
			set {
				__upLevel__ = value;
			}
			get {
				return __upLevel__;
			}
		}
		/// <summary>
		/// The getter returns the stored list reference unchanged. It is null on a fresh instance,
		/// and mutations through it affect this object.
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
		/// <summary>
		/// The GameDTO is held by reference and replaced wholesale on assignment.
		/// </summary>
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
		/// Returns 10150200, the same literal as the attribute on this class.
		/// </summary>
		public override int DTO_ID { 
			get { 
				return 10150200;
			}
		}
	}
}
