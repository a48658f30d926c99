/*
 * Defines the wrapper message, contract 10710400, that carries a list of challenge levels under
 * field 1. It also carries the same block of side-update fields, numbered 100000 to 102300, that
 * the single-level DTO declares. Each ExpeditionChallangeLevelsDTO in that list has its own copy
 * of that block, so side updates can appear both on this wrapper and on any element. ExpeditionDTO
 * holds one instance of this class as its challenge-level field.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto{
	/// <summary>0,10710400,</summary>
	[ProtoExContract(10710400)]
	public class ExpeditionChallangeLevelsListDTO : DTO, WithAlterDTO {
		/// <summary>1,10710400,0:挑战关卡</summary>
		[ProtoExField(1)]
		public List<ExpeditionChallangeLevelsDTO> __challangeLevelsList__;
		/// <summary>100000,10710400,资源变更信息</summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>100100,10710400,武将功能信息变更</summary>
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		/// <summary>100200,10710400,礼包信息变更</summary>
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		/// <summary>100300,10710400,任务计数器信息变更</summary>
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		/// <summary>100400,10710400,vip信息变更</summary>
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		/// <summary>100500,10710400,关卡信息</summary>
		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		/// <summary>100700,10710400,章节信息</summary>
		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		/// <summary>100800,10710400,通天塔奖励</summary>
		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		/// <summary>100900,10710400,商铺状态变更</summary>
		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		/// <summary>101000,10710400,远征挑战关卡</summary>
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		/// <summary>101100,10710400,图腾秘境变更</summary>
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		/// <summary>101200,10710400,武将经验领取变更</summary>
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		/// <summary>101300,10710400,竞技场排名变更</summary>
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		/// <summary>101400,10710400,邮件变更</summary>
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		/// <summary>101500,10710400,试炼</summary>
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		/// <summary>101600,10710400,开启功能</summary>
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		/// <summary>101700,10710400,商店变更信息</summary>
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		/// <summary>101800,10710400,远征战斗状态变更</summary>
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		/// <summary>101900,10710400,远征变化的阵容</summary>
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		/// <summary>102000,10710400,系统时间信息</summary>
		[ProtoExField(102000)]
		public GameDTO ___game__;
		/// <summary>102100,10710400,会员充值变更信息</summary>
		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		/// <summary>
		/// Union castle update, using the same field number as in the other DTOs here.
		/// </summary>
		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		/// <summary>
		/// Union war info, tagged 102300.
		/// </summary>
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;

		/// <summary>
		/// Nothing is set up here, so challangeLevelsList and all the side-update lists stay null
		/// until they are assigned. An empty response and an unset one are therefore different: one
		/// holds an empty list, the other holds null.
		/// </summary>
		public ExpeditionChallangeLevelsListDTO(){
		}
		/// <summary>1,10710400,0:挑战关卡</summary>
		public List<ExpeditionChallangeLevelsDTO> challangeLevelsList
		{
			// Returns the stored list reference as is, or null if none was set. Callers share that
			// list with this object.
			get{ return __challangeLevelsList__;}
			// Replaces the whole list and keeps no copy of the old one.
			set{ __challangeLevelsList__ = value;}
		}
		/// <summary>100000,10710400,资源变更信息</summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
			get{ return ___resourcesAlterList__;}
			set{ ___resourcesAlterList__ = value;}
		}
		/// <summary>100100,10710400,武将功能信息变更</summary>
		public List<FighterReceiveDTO> _fighterReceiveList
		{
			get{ return ___fighterReceiveList__;}
			set{ ___fighterReceiveList__ = value;}
		}
		/// <summary>100200,10710400,礼包信息变更</summary>
		public List<GoodsAlterDTO> _goodsAlterList
		{
			get{ return ___goodsAlterList__;}
			set{ ___goodsAlterList__ = value;}
		}
		/// <summary>100300,10710400,任务计数器信息变更</summary>
		public List<MissionAlterDTO> _missionAlterList
		{
			get{ return ___missionAlterList__;}
			set{ ___missionAlterList__ = value;}
		}
		/// <summary>100400,10710400,vip信息变更</summary>
		public VipDTO _vipAlter
		{
			get{ return ___vipAlter__;}
			set{ ___vipAlter__ = value;}
		}
		/// <summary>100500,10710400,关卡信息</summary>
		public List<CampaignLevelsDTO> _campaignLevelsAlterList
		{
			get{ return ___campaignLevelsAlterList__;}
			set{ ___campaignLevelsAlterList__ = value;}
		}
		/// <summary>100700,10710400,章节信息</summary>
		public CampaignChapterDTO _campaignChapterAlter
		{
			get{ return ___campaignChapterAlter__;}
			set{ ___campaignChapterAlter__ = value;}
		}
		/// <summary>100800,10710400,通天塔奖励</summary>
		public AwardListDTO _campaignGodAward
		{
			get{ return ___campaignGodAward__;}
			set{ ___campaignGodAward__ = value;}
		}
		/// <summary>100900,10710400,商铺状态变更</summary>
		public List<ShopStateDTO> _shopStateAlterList
		{
			get{ return ___shopStateAlterList__;}
			set{ ___shopStateAlterList__ = value;}
		}
		/// <summary>101000,10710400,远征挑战关卡</summary>
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
		{
			// Has the same element type as challangeLevelsList but a different field number,
			// 101000 instead of 1. The two lists are stored separately and are never merged here.
			get{ return ___expeditionChallangeLevels__;}
			set{ ___expeditionChallangeLevels__ = value;}
		}
		/// <summary>101100,10710400,图腾秘境变更</summary>
		public TotemSecretDTO _totemSecretUpdate
		{
			get{ return ___totemSecretUpdate__;}
			set{ ___totemSecretUpdate__ = value;}
		}
		/// <summary>101200,10710400,武将经验领取变更</summary>
		public List<FighterReceiveExpDTO> _receiveExps
		{
			get{ return ___receiveExps__;}
			set{ ___receiveExps__ = value;}
		}
		/// <summary>101300,10710400,竞技场排名变更</summary>
		public ColosseoRankAlertDTO _colosseoRankAlter
		{
			get{ return ___colosseoRankAlter__;}
			set{ ___colosseoRankAlter__ = value;}
		}
		/// <summary>101400,10710400,邮件变更</summary>
		public NewMailDTO _newMail
		{
			get{ return ___newMail__;}
			set{ ___newMail__ = value;}
		}
		/// <summary>101500,10710400,试炼</summary>
		public List<TrialDTO> _trialAlterList
		{
			get{ return ___trialAlterList__;}
			set{ ___trialAlterList__ = value;}
		}
		/// <summary>101600,10710400,开启功能</summary>
		public List<int> _openFuncSysList
		{
			// Holds bare int codes with no wrapper type.
			get{ return ___openFuncSysList__;}
			set{ ___openFuncSysList__ = value;}
		}
		/// <summary>101700,10710400,商店变更信息</summary>
		public List<int> _shopAlterList
		{
			// Holds int values rather than ShopStateDTO objects, and is kept apart from
			// _shopStateAlterList above.
			get{ return ___shopAlterList__;}
			set{ ___shopAlterList__ = value;}
		}
		/// <summary>101800,10710400,远征战斗状态变更</summary>
		public List<FightStatusChangeDTO> _fightStatusChangeList
		{
			get{ return ___fightStatusChangeList__;}
			set{ ___fightStatusChangeList__ = value;}
		}
		/// <summary>101900,10710400,远征变化的阵容</summary>
		public TeamInfoDTO _expeditionTeamStatusAlter
		{
			get{ return ___expeditionTeamStatusAlter__;}
			set{ ___expeditionTeamStatusAlter__ = value;}
		}
		/// <summary>102000,10710400,系统时间信息</summary>
		public GameDTO _game
		{
			get{ return ___game__;}
			set{ ___game__ = value;}
		}
		/// <summary>102100,10710400,会员充值变更信息</summary>
		public List<PayPlanDTO> _payPlanAlterList
		{
			get{ return ___payPlanAlterList__;}
			set{ ___payPlanAlterList__ = value;}
		}
		/// <summary>
		/// Pass-through to ___castle__, with no null handling.
		/// </summary>
		public UnionCastleDTO _castle
		{
			get{ return ___castle__;}
			set{ ___castle__ = value;}
		}
		/// <summary>
		/// Pass-through to ___unionWarInfo__.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo
		{
			get{ return ___unionWarInfo__;}
			set{ ___unionWarInfo__ = value;}
		}

		/// <summary>
		/// Matches the ProtoExContract number 10710400 on the class, so the two must stay equal.
		/// </summary>
		public override int DTO_ID { get { return 10710400; } }
	}
}
