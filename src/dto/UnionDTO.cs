/*
 * Carries a union's state as a DTO: sixteen data fields numbered 1 to 18, then a block of alter
 * fields numbered from 100000 upward. The other two classes here repeat that alter block with the
 * same numbers and types. Each public field has a property whose getter returns the field and
 * whose setter stores the value as given, with no checks or conversion. The ProtoExContract number
 * and the value DTO_ID returns are the same constant, 10660200.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {

	/// <summary>
	/// This number and the literal DTO_ID returns at the end of the class are written separately,
	/// so editing one does not change the other.
	/// </summary>
	[ProtoExContract(10660200)]
	public class UnionDTO: DTO, WithAlterDTO {
		/// <summary>
		/// The data fields use numbers 1 to 18, each distinct, with 8 and 14 not assigned in this
		/// class. Numeric fields start at 0 and strings at null, so any field that was never filled
		/// reads as 0 or null.
		/// </summary>
		[ProtoExField(1)] public long __unionID__;
		[ProtoExField(2)] public string __unionName__;
		[ProtoExField(3)] public string __chairmanName__;
		[ProtoExField(4)] public int __level__;
		/// <summary>
		/// level, buildExp and maxBuildExp are independent ints. Nothing here keeps buildExp within
		/// 0..maxBuildExp, and the same holds for memberNum against maxMemberNum.
		/// </summary>
		[ProtoExField(5)] public int __buildExp__;
		[ProtoExField(6)] public int __maxBuildExp__;
		[ProtoExField(7)] public int __rank__;
		[ProtoExField(9)] public string __notice__;
		/// <summary>
		/// Both time fields are longs stored exactly as set; this class neither interprets their
		/// unit nor checks their order.
		/// </summary>
		[ProtoExField(10)] public long __dismissTime__;
		[ProtoExField(11)] public int __autoAcceptPower__;
		[ProtoExField(12)] public int __maxMemberNum__;
		[ProtoExField(13)] public long __quitTime__;
		[ProtoExField(15)] public int __memberNum__;
		[ProtoExField(16)] public int __position__;
		[ProtoExField(17)] public long __warID__;
		/// <summary>
		/// A nested DTO reference that is null until assigned.
		/// </summary>
		[ProtoExField(18)] public UnionApplicantListDTO __applicantList__;


		/// <summary>
		/// The 23 alter fields use numbers 100000 to 102300 in steps of 100, with 100600 not
		/// assigned. UnionDismissDTO and UnionFeastDTO declare the same list with matching numbers
		/// and types. Every one is a reference and stays null unless a caller assigns it.
		/// </summary>
		[ProtoExField(100000)] public List<ResourcesAlterDTO> ___resourcesAlterList__;
		[ProtoExField(100100)] public List<FighterReceiveDTO> ___fighterReceiveList__;
		[ProtoExField(100200)] public List<GoodsAlterDTO> ___goodsAlterList__;
		[ProtoExField(100300)] public List<MissionAlterDTO> ___missionAlterList__;
		[ProtoExField(100400)] public VipDTO ___vipAlter__;
		[ProtoExField(100500)] public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		[ProtoExField(100700)] public CampaignChapterDTO ___campaignChapterAlter__;
		[ProtoExField(100800)] public AwardListDTO ___campaignGodAward__;
		[ProtoExField(100900)] public List<ShopStateDTO> ___shopStateAlterList__;
		[ProtoExField(101000)] public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		[ProtoExField(101100)] public TotemSecretDTO ___totemSecretUpdate__;
		[ProtoExField(101200)] public List<FighterReceiveExpDTO> ___receiveExps__;
		[ProtoExField(101300)] public ColosseoRankAlertDTO ___colosseoRankAlter__;
		[ProtoExField(101400)] public NewMailDTO ___newMail__;
		[ProtoExField(101500)] public List<TrialDTO> ___trialAlterList__;
		[ProtoExField(101600)] public List<int> ___openFuncSysList__;
		[ProtoExField(101700)] public List<int> ___shopAlterList__;
		[ProtoExField(101800)] public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		[ProtoExField(101900)] public TeamInfoDTO ___expeditionTeamStatusAlter__;
		[ProtoExField(102000)] public GameDTO ___game__;
		[ProtoExField(102100)] public List<PayPlanDTO> ___payPlanAlterList__;
		[ProtoExField(102200)] public UnionCastleDTO ___castle__;
		[ProtoExField(102300)] public UnionWarInfoDTO ___unionWarInfo__;

		/// <summary>
		/// Runs only the base constructor and creates no list or nested DTO, so callers must check
		/// an alter list for null before iterating it.
		/// </summary>
		public UnionDTO(): base() {
		}

		/// <summary>
		/// Each property below is a plain pass-through: reading returns the field and writing
		/// replaces it, so the property and its field always agree.
		/// </summary>
		public long unionID {
			get { return __unionID__; }
			set { __unionID__ = value; }
		}
		public string unionName {
			get { return __unionName__; }
			set { __unionName__ = value; }
		}
		public string chairmanName {
			get { return __chairmanName__; }
			set { __chairmanName__ = value; }
		}
		public int level {
			get { return __level__; }
			set { __level__ = value; }
		}
		public int buildExp {
			get { return __buildExp__; }
			set  { __buildExp__ = value; }
		}
		public int maxBuildExp {
			get { return __maxBuildExp__; }
			set  { __maxBuildExp__ = value; }
		}
		public int rank {
			get { return __rank__; }
			set { __rank__ = value; }
		}
		public string notice {
			get { return __notice__; }
			set { __notice__ = value; }
		}
		public long dismissTime {
			get { return __dismissTime__; }
			set { __dismissTime__ = value; }
		}
		public int autoAcceptPower {
			get { return __autoAcceptPower__; }
			set { __autoAcceptPower__ = value; }
		}
		public int maxMemberNum {
			get { return __maxMemberNum__; }
			set { __maxMemberNum__ = value; }
		}
		public long quitTime {
			get { return __quitTime__; }
			set { __quitTime__ = value; }
		}
		public int memberNum {
			get { return __memberNum__; }
			set { __memberNum__ = value; }
		}
		public int position {
			get { return __position__; }
			set { __position__ = value; }
		}
		public long warID {
			get { return __warID__; }
			set { __warID__ = value; }
		}
		public UnionApplicantListDTO applicantList {
			get { return __applicantList__; }
			set { __applicantList__ = value; }
		}

		/// <summary>
		/// Setters store the list reference itself, not a copy, so a caller that keeps the list and
		/// later changes it also changes what this object holds.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			get { return ___resourcesAlterList__; }
			set { ___resourcesAlterList__ = value; }
		}
		public List<FighterReceiveDTO> _fighterReceiveList {
			get { return ___fighterReceiveList__; }
			set { ___fighterReceiveList__ = value; }
		}
		public List<GoodsAlterDTO> _goodsAlterList {
			get { return ___goodsAlterList__; }
			set { ___goodsAlterList__ = value; }
		}
		public List<MissionAlterDTO> _missionAlterList {
			get { return ___missionAlterList__; }
			set { ___missionAlterList__ = value; }
		}
		public VipDTO _vipAlter {
			get { return ___vipAlter__; }
			set { ___vipAlter__ = value; }
		}
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get { return ___campaignLevelsAlterList__; }
			set { ___campaignLevelsAlterList__ = value; }
		}
		public CampaignChapterDTO _campaignChapterAlter {
			get { return ___campaignChapterAlter__; }
			set { ___campaignChapterAlter__ = value; }
		}
		public AwardListDTO _campaignGodAward {
			get { return ___campaignGodAward__; }
			set { ___campaignGodAward__ = value; }
		}
		public List<ShopStateDTO> _shopStateAlterList {
			get { return ___shopStateAlterList__; }
			set { ___shopStateAlterList__ = value; }
		}
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get { return ___expeditionChallangeLevels__; }
			set { ___expeditionChallangeLevels__ = value; }
		}
		public TotemSecretDTO _totemSecretUpdate {
			get { return ___totemSecretUpdate__; }
			set { ___totemSecretUpdate__ = value; }
		}
		public List<FighterReceiveExpDTO> _receiveExps {
			get { return ___receiveExps__; }
			set { ___receiveExps__ = value; }
		}
		public ColosseoRankAlertDTO _colosseoRankAlter {
			get { return ___colosseoRankAlter__; }
			set { ___colosseoRankAlter__ = value; }
		}
		public NewMailDTO _newMail {
			get { return ___newMail__; }
			set { ___newMail__ = value; }
		}
		public List<TrialDTO> _trialAlterList {
			get { return ___trialAlterList__; }
			set { ___trialAlterList__ = value;}
		}
		public List<int> _openFuncSysList {
			get { return ___openFuncSysList__; }
			set { ___openFuncSysList__ = value;}
		}
		public List<int> _shopAlterList {
			get { return ___shopAlterList__; }
			set { ___shopAlterList__ = value;}
		}
		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get { return ___fightStatusChangeList__; }
			set { ___fightStatusChangeList__ = value;}
		}
		public TeamInfoDTO _expeditionTeamStatusAlter {
			get { return ___expeditionTeamStatusAlter__; }
			set { ___expeditionTeamStatusAlter__ = value;}
		}
		public GameDTO _game {
			get { return ___game__; }
			set { ___game__ = value;}
		}
		public List<PayPlanDTO> _payPlanAlterList {
			get { return ___payPlanAlterList__; }
			set { ___payPlanAlterList__ = value;}
		}
		public UnionCastleDTO _castle {
			get { return ___castle__; }
			set { ___castle__ = value;}
		}
		public UnionWarInfoDTO _unionWarInfo {
			get { return ___unionWarInfo__; }
			set { ___unionWarInfo__ = value;}
		}

		/// <summary>
		/// Read-only, with no setter; it returns the same constant as the ProtoExContract attribute
		/// above.
		/// </summary>
		public override int DTO_ID { 
			get { return 10660200; }
		}
	}
}
