/*
 * Defines the top-level expedition message, contract 10710100. It groups the challenge-level
 * wrapper, a list of revive levels, a revive cap, a reset-cost result and a reset count under
 * fields 1 to 5. Challenge levels are nested three deep: this class holds one
 * ExpeditionChallangeLevelsListDTO, which holds a list of ExpeditionChallangeLevelsDTO. Each of
 * those three classes declares the same side-update block from 100000 to 102300, so an update can
 * be carried at any of the three levels. Every property here only forwards to its field, and none
 * of them checks or links values.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto{
	/// <summary>0,10710100,</summary>
	[ProtoExContract(10710100)]
	public class ExpeditionDTO : DTO, WithAlterDTO {
		/// <summary>1,10710100,挑战关卡</summary>
		[ProtoExField(1)]
		public ExpeditionChallangeLevelsListDTO __challangeLevelsList__;
		/// <summary>2,10710100,复活关卡</summary>
		[ProtoExField(2)]
		public List<ExpeditionLevelsDTO> __levelsList__;
		/// <summary>3,10710100,最大复活次数</summary>
		[ProtoExField(3)]
		public int __maxRevive__;
		/// <summary>4,10710100,操作结果：重置关卡的消费</summary>
		[ProtoExField(4)]
		public ActionResultDTO __resetCost__;
		/// <summary>5,10710100,已重置的次数</summary>
		[ProtoExField(5)]
		public int __resetTimes__;
		/// <summary>100000,10710100,资源变更信息</summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>100100,10710100,武将功能信息变更</summary>
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		/// <summary>100200,10710100,礼包信息变更</summary>
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		/// <summary>100300,10710100,任务计数器信息变更</summary>
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		/// <summary>100400,10710100,vip信息变更</summary>
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		/// <summary>100500,10710100,关卡信息</summary>
		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		/// <summary>100700,10710100,章节信息</summary>
		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		/// <summary>100800,10710100,通天塔奖励</summary>
		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		/// <summary>100900,10710100,商铺状态变更</summary>
		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		/// <summary>101000,10710100,远征挑战关卡</summary>
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		/// <summary>101100,10710100,图腾秘境变更</summary>
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		/// <summary>101200,10710100,武将经验领取变更</summary>
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		/// <summary>101300,10710100,竞技场排名变更</summary>
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		/// <summary>101400,10710100,邮件变更</summary>
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		/// <summary>101500,10710100,试炼</summary>
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		/// <summary>101600,10710100,开启功能</summary>
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		/// <summary>101700,10710100,商店变更信息</summary>
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		/// <summary>101800,10710100,远征战斗状态变更</summary>
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		/// <summary>101900,10710100,远征变化的阵容</summary>
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		/// <summary>102000,10710100,系统时间信息</summary>
		[ProtoExField(102000)]
		public GameDTO ___game__;
		/// <summary>102100,10710100,会员充值变更信息</summary>
		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		/// <summary>
		/// Union castle update, tagged 102200 as in the other two classes.
		/// </summary>
		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		/// <summary>
		/// Union war info, tagged 102300.
		/// </summary>
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;

		/// <summary>
		/// The constructor is empty, so maxRevive and resetTimes start at 0, and every object and
		/// list field starts as null.
		/// </summary>
		public ExpeditionDTO(){
		}
		/// <summary>1,10710100,挑战关卡</summary>
		public ExpeditionChallangeLevelsListDTO challangeLevelsList
		{
			// Holds one wrapper object, not a list. The levels themselves are reached through
			// challangeLevelsList.challangeLevelsList, and either step can be null.
			get{ return __challangeLevelsList__;}
			set{ __challangeLevelsList__ = value;}
		}
		/// <summary>2,10710100,复活关卡</summary>
		public List<ExpeditionLevelsDTO> levelsList
		{
			// This is a separate list from the challenge levels, with a different element type,
			// ExpeditionLevelsDTO.
			get{ return __levelsList__;}
			set{ __levelsList__ = value;}
		}
		/// <summary>3,10710100,最大复活次数</summary>
		public int maxRevive
		{
			// An int with default 0. No code here compares it with levelsList or any other count.
			get{ return __maxRevive__;}
			set{ __maxRevive__ = value;}
		}
		/// <summary>4,10710100,操作结果：重置关卡的消费</summary>
		public ActionResultDTO resetCost
		{
			// An ActionResultDTO stored by reference; this class never creates or changes it.
			get{ return __resetCost__;}
			set{ __resetCost__ = value;}
		}
		/// <summary>5,10710100,已重置的次数</summary>
		public int resetTimes
		{
			// Stored independently of maxRevive and resetCost. Setting one does not change the
			// others, so keeping them consistent is up to the caller.
			get{ return __resetTimes__;}
			set{ __resetTimes__ = value;}
		}
		/// <summary>100000,10710100,资源变更信息</summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
			get{ return ___resourcesAlterList__;}
			set{ ___resourcesAlterList__ = value;}
		}
		/// <summary>100100,10710100,武将功能信息变更</summary>
		public List<FighterReceiveDTO> _fighterReceiveList
		{
			get{ return ___fighterReceiveList__;}
			set{ ___fighterReceiveList__ = value;}
		}
		/// <summary>100200,10710100,礼包信息变更</summary>
		public List<GoodsAlterDTO> _goodsAlterList
		{
			get{ return ___goodsAlterList__;}
			set{ ___goodsAlterList__ = value;}
		}
		/// <summary>100300,10710100,任务计数器信息变更</summary>
		public List<MissionAlterDTO> _missionAlterList
		{
			get{ return ___missionAlterList__;}
			set{ ___missionAlterList__ = value;}
		}
		/// <summary>100400,10710100,vip信息变更</summary>
		public VipDTO _vipAlter
		{
			get{ return ___vipAlter__;}
			set{ ___vipAlter__ = value;}
		}
		/// <summary>100500,10710100,关卡信息</summary>
		public List<CampaignLevelsDTO> _campaignLevelsAlterList
		{
			get{ return ___campaignLevelsAlterList__;}
			set{ ___campaignLevelsAlterList__ = value;}
		}
		/// <summary>100700,10710100,章节信息</summary>
		public CampaignChapterDTO _campaignChapterAlter
		{
			get{ return ___campaignChapterAlter__;}
			set{ ___campaignChapterAlter__ = value;}
		}
		/// <summary>100800,10710100,通天塔奖励</summary>
		public AwardListDTO _campaignGodAward
		{
			get{ return ___campaignGodAward__;}
			set{ ___campaignGodAward__ = value;}
		}
		/// <summary>100900,10710100,商铺状态变更</summary>
		public List<ShopStateDTO> _shopStateAlterList
		{
			get{ return ___shopStateAlterList__;}
			set{ ___shopStateAlterList__ = value;}
		}
		/// <summary>101000,10710100,远征挑战关卡</summary>
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
		{
			// A flat list of single-level DTOs tagged 101000. It is separate from the nested
			// levels under field 1.
			get{ return ___expeditionChallangeLevels__;}
			set{ ___expeditionChallangeLevels__ = value;}
		}
		/// <summary>101100,10710100,图腾秘境变更</summary>
		public TotemSecretDTO _totemSecretUpdate
		{
			get{ return ___totemSecretUpdate__;}
			set{ ___totemSecretUpdate__ = value;}
		}
		/// <summary>101200,10710100,武将经验领取变更</summary>
		public List<FighterReceiveExpDTO> _receiveExps
		{
			get{ return ___receiveExps__;}
			set{ ___receiveExps__ = value;}
		}
		/// <summary>101300,10710100,竞技场排名变更</summary>
		public ColosseoRankAlertDTO _colosseoRankAlter
		{
			get{ return ___colosseoRankAlter__;}
			set{ ___colosseoRankAlter__ = value;}
		}
		/// <summary>101400,10710100,邮件变更</summary>
		public NewMailDTO _newMail
		{
			get{ return ___newMail__;}
			set{ ___newMail__ = value;}
		}
		/// <summary>101500,10710100,试炼</summary>
		public List<TrialDTO> _trialAlterList
		{
			get{ return ___trialAlterList__;}
			set{ ___trialAlterList__ = value;}
		}
		/// <summary>101600,10710100,开启功能</summary>
		public List<int> _openFuncSysList
		{
			get{ return ___openFuncSysList__;}
			set{ ___openFuncSysList__ = value;}
		}
		/// <summary>101700,10710100,商店变更信息</summary>
		public List<int> _shopAlterList
		{
			get{ return ___shopAlterList__;}
			set{ ___shopAlterList__ = value;}
		}
		/// <summary>101800,10710100,远征战斗状态变更</summary>
		public List<FightStatusChangeDTO> _fightStatusChangeList
		{
			get{ return ___fightStatusChangeList__;}
			set{ ___fightStatusChangeList__ = value;}
		}
		/// <summary>101900,10710100,远征变化的阵容</summary>
		public TeamInfoDTO _expeditionTeamStatusAlter
		{
			get{ return ___expeditionTeamStatusAlter__;}
			set{ ___expeditionTeamStatusAlter__ = value;}
		}
		/// <summary>102000,10710100,系统时间信息</summary>
		public GameDTO _game
		{
			get{ return ___game__;}
			set{ ___game__ = value;}
		}
		/// <summary>102100,10710100,会员充值变更信息</summary>
		public List<PayPlanDTO> _payPlanAlterList
		{
			get{ return ___payPlanAlterList__;}
			set{ ___payPlanAlterList__ = value;}
		}
		/// <summary>
		/// Same pass-through pattern as every other property in this class.
		/// </summary>
		public UnionCastleDTO _castle
		{
			get{ return ___castle__;}
			set{ ___castle__ = value;}
		}
		/// <summary>
		/// Union war info pass-through. Setting it does not touch _castle.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo
		{
			get{ return ___unionWarInfo__;}
			set{ ___unionWarInfo__ = value;}
		}

		/// <summary>
		/// Returns 10710100, the same number as the class's ProtoExContract attribute, so the two
		/// must stay in step.
		/// </summary>
		public override int DTO_ID { get { return 10710100; } }
	}
}
