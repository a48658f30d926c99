/*
 * Describes one union war for serialization. It holds an id, the attacking and defending unions by
 * name and by ID, an int star count for each side, an endTime, and a nested UnionWarCampDTO. These
 * are followed by the alteration block it shares with UnionStateDTO and UnionWarCampDTO. The
 * properties only forward to the public fields. warCamp is itself a DTO with its own alteration
 * block, so one object of this type can carry two separate sets of alteration fields, one directly
 * on it and one inside warCamp.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto{
	/// <summary>
	/// 10921500 is repeated as the value DTO_ID returns. The two literals have to be kept equal by
	/// hand.
	/// </summary>
	[ProtoExContract(10921500)]
	public class UnionWarDTO:DTO,WithAlterDTO{
		/// <summary>
		/// Tags 1 to 9 are this class's own fields. The union names and stars come first at 2 to 5,
		/// and the two union IDs come last at 8 and 9, after warCamp.
		/// </summary>
		[ProtoExField(1)]
		public long __id__;
		[ProtoExField(2)]
		public string __attackUnionName__;
		/// <summary>
		/// attackStar and defendStar are plain ints that start at 0. Nothing in this class limits
		/// their range or relates one to the other.
		/// </summary>
		[ProtoExField(3)]
		public int __attackStar__;
		[ProtoExField(4)]
		public string __defendUnionName__;
		[ProtoExField(5)]
		public int __defendStar__;
		/// <summary>
		/// endTime is stored as a raw long. This class does no conversion or check on it.
		/// </summary>
		[ProtoExField(6)]
		public long __endTime__;
		/// <summary>
		/// warCamp holds a single UnionWarCampDTO, not one per side, and it starts null.
		/// </summary>
		[ProtoExField(7)]
		public UnionWarCampDTO __warCamp__;
		[ProtoExField(8)]
		public long __attackUnionID__;
		/// <summary>
		/// The defending side's ID is named defUnionID, both as a field and as a property, while
		/// its name field is defendUnionName.
		/// </summary>
		[ProtoExField(9)]
		public long __defUnionID__;
		/// <summary>
		/// This is the shared alteration block, with tags and types identical to those in
		/// UnionStateDTO and UnionWarCampDTO.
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
		/// The constructor sets nothing. Strings, lists and objects start null, and id, the stars,
		/// endTime and both union IDs start at 0.
		/// </summary>
		public UnionWarDTO(){}
		public long id{get{return __id__;}set{ __id__=value;}}
		public string attackUnionName{get{return __attackUnionName__;}set{ __attackUnionName__=value;}}
		public int attackStar{get{return __attackStar__;}set{ __attackStar__=value;}}
		public string defendUnionName{get{return __defendUnionName__;}set{ __defendUnionName__=value;}}
		public int defendStar{get{return __defendStar__;}set{ __defendStar__=value;}}
		public long endTime{get{return __endTime__;}set{ __endTime__=value;}}
		/// <summary>
		/// The setter stores the reference it is given, so the camp object stays shared with
		/// whatever code passed it in.
		/// </summary>
		public UnionWarCampDTO warCamp{get{return __warCamp__;}set{ __warCamp__=value;}}
		public long attackUnionID{get{return __attackUnionID__;}set{ __attackUnionID__=value;}}
		public long defUnionID{get{return __defUnionID__;}set{ __defUnionID__=value;}}
		public List<ResourcesAlterDTO>_resourcesAlterList{get{return ___resourcesAlterList__;}set{ ___resourcesAlterList__=value;}}
		public List<FighterReceiveDTO>_fighterReceiveList{get{return ___fighterReceiveList__;}set{ ___fighterReceiveList__=value;}}
		public List<GoodsAlterDTO>_goodsAlterList{get{return ___goodsAlterList__;}set{ ___goodsAlterList__=value;}}
		public List<MissionAlterDTO>_missionAlterList{get{return ___missionAlterList__;}set{ ___missionAlterList__=value;}}
		public VipDTO _vipAlter{get{return ___vipAlter__;}set{ ___vipAlter__=value;}}
		public List<CampaignLevelsDTO>_campaignLevelsAlterList{get{return ___campaignLevelsAlterList__;}set{ ___campaignLevelsAlterList__=value;}}
		public CampaignChapterDTO _campaignChapterAlter{get{return ___campaignChapterAlter__;}set{ ___campaignChapterAlter__=value;}}
		public AwardListDTO _campaignGodAward{get{return ___campaignGodAward__;}set{ ___campaignGodAward__=value;}}
		public List<ShopStateDTO>_shopStateAlterList{get{return ___shopStateAlterList__;}set{ ___shopStateAlterList__=value;}}
		public List<ExpeditionChallangeLevelsDTO>_expeditionChallangeLevels{get{return ___expeditionChallangeLevels__;}set{ ___expeditionChallangeLevels__=value;}}
		public TotemSecretDTO _totemSecretUpdate{get{return ___totemSecretUpdate__;}set{ ___totemSecretUpdate__=value;}}
		public List<FighterReceiveExpDTO>_receiveExps{get{return ___receiveExps__;}set{ ___receiveExps__=value;}}
		public ColosseoRankAlertDTO _colosseoRankAlter{get{return ___colosseoRankAlter__;}set{ ___colosseoRankAlter__=value;}}
		public NewMailDTO _newMail{get{return ___newMail__;}set{ ___newMail__=value;}}
		public List<TrialDTO>_trialAlterList{get{return ___trialAlterList__;}set{ ___trialAlterList__=value;}}
		public List<int>_openFuncSysList{get{return ___openFuncSysList__;}set{ ___openFuncSysList__=value;}}
		public List<int>_shopAlterList{get{return ___shopAlterList__;}set{ ___shopAlterList__=value;}}
		public List<FightStatusChangeDTO>_fightStatusChangeList{get{return ___fightStatusChangeList__;}set{ ___fightStatusChangeList__=value;}}
		public TeamInfoDTO _expeditionTeamStatusAlter{get{return ___expeditionTeamStatusAlter__;}set{ ___expeditionTeamStatusAlter__=value;}}
		public GameDTO _game{get{return ___game__;}set{ ___game__=value;}}
		public List<PayPlanDTO>_payPlanAlterList{get{return ___payPlanAlterList__;}set{ ___payPlanAlterList__=value;}}
		public UnionCastleDTO _castle{get{return ___castle__;}set{ ___castle__=value;}}
		public UnionWarInfoDTO _unionWarInfo{get{return ___unionWarInfo__;}set{ ___unionWarInfo__=value;}}
		/// <summary>
		/// Returns the literal that matches the ProtoExContract number on the class.
		/// </summary>
		public override int DTO_ID{get{return 10921500;}}
	}
}
