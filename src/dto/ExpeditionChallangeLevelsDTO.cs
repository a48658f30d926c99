/*
 * Defines the wire message for one expedition challenge level, registered under contract number
 * 10710300. The first block of fields holds the level's own data under field numbers 1 to 12. A
 * second block, numbered from 100000 upward, carries side updates that can ride along with the
 * level. ExpeditionChallangeLevelsListDTO and ExpeditionDTO in this document declare the same
 * second block with the same numbers. Every public property is a plain pass-through to its public
 * field, so the same value can be read or written through either one. In each summary the first
 * number matches the field's ProtoExField number and the second is the contract number.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto{
	/// <summary>0,10710300,挑战关卡</summary>
	[ProtoExContract(10710300)]
	public class ExpeditionChallangeLevelsDTO : DTO, WithAlterDTO {
		/// <summary>1,10710300,0:挑战关卡的配置id</summary>
		[ProtoExField(1)]
		public long __ID__;
		/// <summary>2,10710300,0:挑战关卡的配置id</summary>
		[ProtoExField(2)]
		public int __itemID__;
		/// <summary>3,10710300,0:挑战关卡的节点</summary>
		[ProtoExField(3)]
		public int __node__;
		/// <summary>4,10710300,0:挑战关卡的状态ExpeditionState</summary>
		[ProtoExField(4)]
		public int __state__;
		/// <summary>9,10710300,0:挑战关卡的剩余时间</summary>
		[ProtoExField(9)]
		public long __remainTime__;
		/// <summary>11,10710300,0:挑战关卡的守关信息</summary>
		[ProtoExField(11)]
		public TeamInfoDTO __guard__;
		/// <summary>12,10710300,0:挑战关卡的通过奖励</summary>
		[ProtoExField(12)]
		public AwardListDTO __award__;
		/// <summary>100000,10710300,资源变更信息</summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>100100,10710300,武将功能信息变更</summary>
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		/// <summary>100200,10710300,礼包信息变更</summary>
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		/// <summary>100300,10710300,任务计数器信息变更</summary>
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		/// <summary>100400,10710300,vip信息变更</summary>
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		/// <summary>100500,10710300,关卡信息</summary>
		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		/// <summary>100700,10710300,章节信息</summary>
		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		/// <summary>100800,10710300,通天塔奖励</summary>
		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		/// <summary>100900,10710300,商铺状态变更</summary>
		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		/// <summary>101000,10710300,远征挑战关卡</summary>
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		/// <summary>101100,10710300,图腾秘境变更</summary>
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		/// <summary>101200,10710300,武将经验领取变更</summary>
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		/// <summary>101300,10710300,竞技场排名变更</summary>
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		/// <summary>101400,10710300,邮件变更</summary>
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		/// <summary>101500,10710300,试炼</summary>
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		/// <summary>101600,10710300,开启功能</summary>
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		/// <summary>101700,10710300,商店变更信息</summary>
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		/// <summary>101800,10710300,远征战斗状态变更</summary>
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		/// <summary>101900,10710300,远征变化的阵容</summary>
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		/// <summary>102000,10710300,系统时间信息</summary>
		[ProtoExField(102000)]
		public GameDTO ___game__;
		/// <summary>102100,10710300,会员充值变更信息</summary>
		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		/// <summary>
		/// Union castle update, tagged 102200 like the matching field in the other two DTOs here.
		/// </summary>
		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		/// <summary>
		/// Union war info, tagged 102300, the highest field number in this class.
		/// </summary>
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;

		/// <summary>
		/// The constructor does nothing, so every reference field, lists included, starts as null
		/// and every number starts at 0. Nothing is allocated here, so code that reads a list must
		/// check for null before iterating or adding.
		/// </summary>
		public ExpeditionChallangeLevelsDTO(){
		}
		/// <summary>
		/// The property and the __ID__ field share one storage slot, so a value written through
		/// either one is seen by the other. This id is a long, while itemID below is an int.
		/// </summary>
		public long ID
		{
			get{ return __ID__;}
			set{ __ID__ = value;}
		}
		/// <summary>0,10710300,挑战关卡的配置id</summary>
		public int itemID
		{
			get{ return __itemID__;}
			// Any int is stored as given, with no range check.
			set{ __itemID__ = value;}
		}
		/// <summary>0,10710300,挑战关卡的节点</summary>
		public int node
		{
			get{ return __node__;}
			set{ __node__ = value;}
		}
		/// <summary>0,10710300,挑战关卡的状态ExpeditionState</summary>
		public int state
		{
			get{ return __state__;}
			// The state is a raw int and is not limited to a named set of values, so any number
			// written here is kept unchanged.
			set{ __state__ = value;}
		}
		/// <summary>0,10710300,挑战关卡的剩余时间</summary>
		public long remainTime
		{
			get{ return __remainTime__;}
			// The long value is stored exactly as given, and negative values are not rejected.
			set{ __remainTime__ = value;}
		}
		/// <summary>0,10710300,挑战关卡的守关信息</summary>
		public TeamInfoDTO guard
		{
			get{ return __guard__;}
			// The setter keeps whatever value it is handed, null included.
			set{ __guard__ = value;}
		}
		/// <summary>0,10710300,挑战关卡的通过奖励</summary>
		public AwardListDTO award
		{
			get{ return __award__;}
			set{ __award__ = value;}
		}
		/// <summary>100000,10710300,资源变更信息</summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
			get{ return ___resourcesAlterList__;}
			// This stores the caller's list object itself, so later changes the caller makes to
			// that list also show up here.
			set{ ___resourcesAlterList__ = value;}
		}
		/// <summary>100100,10710300,武将功能信息变更</summary>
		public List<FighterReceiveDTO> _fighterReceiveList
		{
			get{ return ___fighterReceiveList__;}
			set{ ___fighterReceiveList__ = value;}
		}
		/// <summary>100200,10710300,礼包信息变更</summary>
		public List<GoodsAlterDTO> _goodsAlterList
		{
			get{ return ___goodsAlterList__;}
			set{ ___goodsAlterList__ = value;}
		}
		/// <summary>100300,10710300,任务计数器信息变更</summary>
		public List<MissionAlterDTO> _missionAlterList
		{
			get{ return ___missionAlterList__;}
			set{ ___missionAlterList__ = value;}
		}
		/// <summary>100400,10710300,vip信息变更</summary>
		public VipDTO _vipAlter
		{
			get{ return ___vipAlter__;}
			set{ ___vipAlter__ = value;}
		}
		/// <summary>100500,10710300,关卡信息</summary>
		public List<CampaignLevelsDTO> _campaignLevelsAlterList
		{
			get{ return ___campaignLevelsAlterList__;}
			set{ ___campaignLevelsAlterList__ = value;}
		}
		/// <summary>100700,10710300,章节信息</summary>
		public CampaignChapterDTO _campaignChapterAlter
		{
			get{ return ___campaignChapterAlter__;}
			set{ ___campaignChapterAlter__ = value;}
		}
		/// <summary>100800,10710300,通天塔奖励</summary>
		public AwardListDTO _campaignGodAward
		{
			get{ return ___campaignGodAward__;}
			set{ ___campaignGodAward__ = value;}
		}
		/// <summary>100900,10710300,商铺状态变更</summary>
		public List<ShopStateDTO> _shopStateAlterList
		{
			get{ return ___shopStateAlterList__;}
			set{ ___shopStateAlterList__ = value;}
		}
		/// <summary>101000,10710300,远征挑战关卡</summary>
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
		{
			get{ return ___expeditionChallangeLevels__;}
			// The element type is this same class, so a level can nest further levels. Each nested
			// level carries its own block of side-update fields.
			set{ ___expeditionChallangeLevels__ = value;}
		}
		/// <summary>101100,10710300,图腾秘境变更</summary>
		public TotemSecretDTO _totemSecretUpdate
		{
			get{ return ___totemSecretUpdate__;}
			set{ ___totemSecretUpdate__ = value;}
		}
		/// <summary>101200,10710300,武将经验领取变更</summary>
		public List<FighterReceiveExpDTO> _receiveExps
		{
			get{ return ___receiveExps__;}
			set{ ___receiveExps__ = value;}
		}
		/// <summary>101300,10710300,竞技场排名变更</summary>
		public ColosseoRankAlertDTO _colosseoRankAlter
		{
			get{ return ___colosseoRankAlter__;}
			set{ ___colosseoRankAlter__ = value;}
		}
		/// <summary>101400,10710300,邮件变更</summary>
		public NewMailDTO _newMail
		{
			get{ return ___newMail__;}
			set{ ___newMail__ = value;}
		}
		/// <summary>101500,10710300,试炼</summary>
		public List<TrialDTO> _trialAlterList
		{
			get{ return ___trialAlterList__;}
			set{ ___trialAlterList__ = value;}
		}
		/// <summary>101600,10710300,开启功能</summary>
		public List<int> _openFuncSysList
		{
			get{ return ___openFuncSysList__;}
			// Plain int codes, stored without any checking.
			set{ ___openFuncSysList__ = value;}
		}
		/// <summary>101700,10710300,商店变更信息</summary>
		public List<int> _shopAlterList
		{
			get{ return ___shopAlterList__;}
			// Like the list above, this holds bare ints rather than DTO objects.
			set{ ___shopAlterList__ = value;}
		}
		/// <summary>101800,10710300,远征战斗状态变更</summary>
		public List<FightStatusChangeDTO> _fightStatusChangeList
		{
			get{ return ___fightStatusChangeList__;}
			set{ ___fightStatusChangeList__ = value;}
		}
		/// <summary>101900,10710300,远征变化的阵容</summary>
		public TeamInfoDTO _expeditionTeamStatusAlter
		{
			get{ return ___expeditionTeamStatusAlter__;}
			set{ ___expeditionTeamStatusAlter__ = value;}
		}
		/// <summary>102000,10710300,系统时间信息</summary>
		public GameDTO _game
		{
			get{ return ___game__;}
			set{ ___game__ = value;}
		}
		/// <summary>102100,10710300,会员充值变更信息</summary>
		public List<PayPlanDTO> _payPlanAlterList
		{
			get{ return ___payPlanAlterList__;}
			set{ ___payPlanAlterList__ = value;}
		}
		public UnionCastleDTO _castle
		{
			get{ return ___castle__;}
			// Assigning null clears the castle update. No other field changes when this one is
			// set.
			set{ ___castle__ = value;}
		}
		public UnionWarInfoDTO _unionWarInfo
		{
			get{ return ___unionWarInfo__;}
			// Same pass-through pattern as the castle property above.
			set{ ___unionWarInfo__ = value;}
		}

		/// <summary>
		/// Returns the same constant as the ProtoExContract attribute on the class, so the two
		/// numbers must be changed together.
		/// </summary>
		public override int DTO_ID { get { return 10710300; } }
	}
}
