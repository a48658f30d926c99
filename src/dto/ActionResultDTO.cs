/*
 * Defines the serialized result of a player action. It carries the action number, its demand
 * results and its awards, followed by optional change records the same response may hold, such as
 * resources, goods, missions, campaign, shop, mail, castle and union war updates. Each value lives
 * in a public double-underscore field marked with a ProtoExField number. A property with the plain
 * name reads and writes that field with no extra logic. None of the fields has an initializer, so
 * any list or object that is not set stays null, and readers must check for null before iterating.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
	/// <summary>
	/// The contract number here and the value returned by DTO_ID are both 10000200. They are
	/// written separately, so changing one means changing the other.
	/// </summary>
	[ProtoExContract(10000200)]
	public class ActionResultDTO :DTO, WithAlterDTO
	{
		///<summary>
		/// 编号
		/// </summary>
		[ProtoExField(1)]
		public int __action__;
		/// <summary>
		/// Every property below follows this pattern: it passes through to the tagged field, so
		/// code may use either name with the same effect.
		/// </summary>
		public int action
		{
			get { return __action__; }
			set { __action__ = value; }
		}
		
		///<summary>
		/// 需求
		/// </summary>
		[ProtoExField(2)]
		public List<DemandResultDTO> __demandResultList__;
		public List<DemandResultDTO> demandResultList
		{
			get { return __demandResultList__; }
			set { __demandResultList__ = value; }
		}
		
		///<summary>
		/// 奖励
		/// </summary>
		[ProtoExField(3)]
		public AwardListDTO __awardList__;
		public AwardListDTO awardList
		{
			get { return __awardList__; }
			set { __awardList__ = value; }
		}
		
		///<summary>
		/// 资源变更
		/// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>
		/// Field numbers from 100000 upward mark the change records and are spaced by 100. Their
		/// properties start with an underscore, while the three core properties above do not.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
			get { return ___resourcesAlterList__; }
			set { ___resourcesAlterList__ = value; }
		}
		
		///<summary>
		/// 侍魂获取信息
		/// </summary>
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		public List<FighterReceiveDTO> _fighterReceiveList
		{
			get { return ___fighterReceiveList__; }
			set { ___fighterReceiveList__ = value; }
		}
		
		///<summary>
		/// 信物变更
		/// </summary>
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		public List<GoodsAlterDTO> _goodsAlterList
		{
			get { return ___goodsAlterList__; }
			set { ___goodsAlterList__ = value; }
		}
		
		///<summary>
		/// 任务变更
		/// </summary>
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		public List<MissionAlterDTO> _missionAlterList
		{
			get { return ___missionAlterList__; }
			set { ___missionAlterList__ = value; }
		}
		
		///<summary>
		/// Vip变更
		/// </summary>
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		public VipDTO _vipAlter
		{
			get { return ___vipAlter__; }
			set { ___vipAlter__ = value; }
		}
		
		///<summary>
		/// 关卡变更
		/// </summary>
		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		public List<CampaignLevelsDTO> _campaignLevelsAlterList
		{
			get { return ___campaignLevelsAlterList__; }
			set { ___campaignLevelsAlterList__ = value; }
		}
		
		///<summary>
		/// 章节变更
		/// </summary>
		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		/// <summary>
		/// Number 100600 is not used; the chapter change follows 100500 directly at 100700.
		/// </summary>
		public CampaignChapterDTO _campaignChapterAlter
		{
			get { return ___campaignChapterAlter__; }
			set { ___campaignChapterAlter__ = value; }
		}
		
		///<summary>
		/// 通关奖励
		/// </summary>
		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		public AwardListDTO _campaignGodAward
		{
			get { return ___campaignGodAward__; }
			set { ___campaignGodAward__ = value; }
		}
		
		///<summary>
		/// 商店刷新
		/// </summary>
		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		/// <summary>
		/// This list and _shopAlterList at 101700 carry the same shop refresh summary. This one
		/// holds ShopStateDTO entries, while the other holds plain ints.
		/// </summary>
		public List<ShopStateDTO> _shopStateAlterList
		{
			get { return ___shopStateAlterList__; }
			set { ___shopStateAlterList__ = value; }
		}
		
		///<summary>
		/// 全部推荐关卡信
		/// </summary>
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
		{
			get { return ___expeditionChallangeLevels__; }
			set { ___expeditionChallangeLevels__ = value; }
		}
		
		///<summary>
		/// 天赋变更
		/// </summary>
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		public TotemSecretDTO _totemSecretUpdate
		{
			get { return ___totemSecretUpdate__; }
			set { ___totemSecretUpdate__ = value; }
		}
		
		///<summary>
		///  获得侍魂经验列表
		/// </summary>
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		public List<FighterReceiveExpDTO> _receiveExps
		{
			get { return ___receiveExps__; }
			set { ___receiveExps__ = value; }
		}
		
		///<summary>
		/// 刷新竞技场排名奖励
		/// </summary>
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		public ColosseoRankAlertDTO _colosseoRankAlter
		{
			get { return ___colosseoRankAlter__; }
			set { ___colosseoRankAlter__ = value; }
		}
		
		///<summary>
		/// 新邮件
		/// </summary>
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		public NewMailDTO _newMail
		{
			get { return ___newMail__; }
			set { ___newMail__ = value; }
		}
		
		///<summary>
		/// 试炼场 信物 节点编号 推荐编号
		/// </summary>
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		public List<TrialDTO> _trialAlterList
		{
			get { return ___trialAlterList__; }
			set { ___trialAlterList__ = value; }
		}
		
		///<summary>
		/// 功能开放系统
		/// </summary>
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		/// <summary>
		/// Holds plain int entries rather than a DTO type, as does _shopAlterList.
		/// </summary>
		public List<int> _openFuncSysList
		{
			get { return ___openFuncSysList__; }
			set { ___openFuncSysList__ = value; }
		}
		
		///<summary>
		/// 商店刷新
		/// </summary>
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		public List<int> _shopAlterList
		{
			get { return ___shopAlterList__; }
			set { ___shopAlterList__ = value; }
		}
		
		///<summary>
		/// 出战状态变更
		/// </summary>
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		public List<FightStatusChangeDTO> _fightStatusChangeList
		{
			get { return ___fightStatusChangeList__; }
			set { ___fightStatusChangeList__ = value; }
		}
		
		///<summary>
		/// 远征部队状态变更
		/// </summary>
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		public TeamInfoDTO _expeditionTeamStatusAlter
		{
			get { return ___expeditionTeamStatusAlter__; }
			set { ___expeditionTeamStatusAlter__ = value; }
		}
		
		///<summary>
		///  游戏内的alter
		/// </summary>
		[ProtoExField(102000)]
		public GameDTO ___game__;
		/// <summary>
		/// A single GameDTO rather than a list, like the VIP, chapter, mail, castle and union war
		/// records.
		/// </summary>
		public GameDTO _game
		{
			get { return ___game__; }
			set { ___game__ = value; }
		}
		
		///<summary>
		/// 已开放月卡专属福利列表
		/// </summary>
		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		public List<PayPlanDTO> _payPlanAlterList
		{
			get { return ___payPlanAlterList__; }
			set { ___payPlanAlterList__ = value; }
		}
		
		///<summary>
		///  据点
		/// </summary>
		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		public UnionCastleDTO _castle
		{
			get { return ___castle__; }
			set { ___castle__ = value; }
		}
		
		///<summary>
		/// 战报总览
		/// </summary>
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		public UnionWarInfoDTO _unionWarInfo
		{
			get { return ___unionWarInfo__; }
			set { ___unionWarInfo__ = value; }
		}

		/// <summary>
		/// Returns the same number as the class's ProtoExContract attribute.
		/// </summary>
		public override int DTO_ID
		{
	          get { return 10000200; }
		}

    }
}
