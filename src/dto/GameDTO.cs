/*
 * Gathers a player's game state into one message object: player record, resources, fighters,
 * goods, missions, campaigns, formations, VIP data, treasure boxes, shops, pay plans and fund
 * info, plus two flags and a union number. Core state uses tags 100 to 124, leaving 109 and 111 to
 * 119 unused. Tags from 100000 upward carry the same change block as FundInfoDTO and
 * GainAllMailResultDTO. Every field has a matching property that simply reads or writes it.
 * Through _game and through fundInfo, whose type holds a GameDTO in turn, instances can nest;
 * DTO_ID returns the contract number 10010000.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
	/**
	 * 游戏属性
	 */
	[ProtoExContract (10010000)]
	public class GameDTO : DTO, WithAlterDTO
	{
		/// <summary>
		/// Calls only the base constructor, so reference fields start null, the two bool fields
		/// start false and unionID starts at 0.
		/// </summary>
		public GameDTO () : base ()
		{}

		/**
		 * 角色属性
		 */
		[ProtoExField (100)]
		public PlayerDTO __player__;
		/// <summary>
		/// Pass-through property: no copy is made, so changes to the returned PlayerDTO are changes
		/// to the object this instance holds.
		/// </summary>
		public PlayerDTO player
		{
			get{ return __player__;}
			set{ __player__ = value;}
		}

		/**
		 * 资源属性
		 */
		[ProtoExField (101)]
		public ResourcesListDTO __resourcesList__;
		public ResourcesListDTO resourcesList
		{
			get{ return __resourcesList__;}
			set{ __resourcesList__ = value;}
		}

		/**
		 * 武将属性
		 */
		[ProtoExField (102)]
		public FighterListDTO __fighterList__;
		public FighterListDTO fighterList
		{
			get{ return __fighterList__;}
			set{ __fighterList__ = value;}
		}

		/**
		 * 背包物品的属性
		 */
		[ProtoExField (103)]
		public GoodsListDTO __goodsList__;
		public GoodsListDTO goodsList
		{
			get{ return __goodsList__;}
			set{ __goodsList__ = value;}
		}

		/**
		 * 任务列表的属性
		 */
		[ProtoExField (104)]
		public MissionListDTO __missionList__;
		public MissionListDTO missionList
		{
			get{ return __missionList__;}
			set{ __missionList__ = value;}
		}

		/**
		 * 战役列表的属性
		 */
		[ProtoExField (105)]
		public CampaignListDTO __campaignList__;
		public CampaignListDTO campaignList
		{
			get{ return __campaignList__;}
			set{ __campaignList__ = value;}
		}

		/**
		 * 阵型列表的属性
		 */
		[ProtoExField (106)]
		public FormationListDTO __formationList__;
		public FormationListDTO formationList
		{
			get{ return __formationList__;}
			set{ __formationList__ = value;}
		}

		/**
		 * VIP的信息
		 */
		[ProtoExField (107)]
		public VipDTO __vip__;
		public VipDTO vip
		{
			get{ return __vip__;}
			set{ __vip__ = value;}
		}

		/**
		 * 宝箱列表
		 */
		[ProtoExField (108)]
		public TreasureBoxListDTO __boxList__;
		/// <summary>
		/// Tag 108 is followed by 110 for shopList; 109 is not used by any field in this class.
		/// </summary>
		public TreasureBoxListDTO boxList
		{
			get{ return __boxList__;}
			set{ __boxList__ = value;}
		}

		/**
		 * 商店列表
		 */
		[ProtoExField (110)]
		public ShopListDTO __shopList__;
		public ShopListDTO shopList
		{
			get{ return __shopList__;}
			set{ __shopList__ = value;}
		}

		/**
		 * 联盟答谢宴结束
		 */
		[ProtoExField (120)]
		public bool __unionFeast__;
		/// <summary>
		/// A plain bool, so false is both the default and a value that can be set; the object
		/// cannot show whether the flag was ever assigned.
		/// </summary>
		public bool unionFeast
		{
			get{ return __unionFeast__;}
			set{ __unionFeast__ = value;}
		}

		/**
		 * 联盟编号
		 */
		[ProtoExField (121)]
		public long __unionID__;
		/// <summary>
		/// A long whose default is 0; this class gives 0 no special meaning of its own.
		/// </summary>
		public long unionID
		{
			get{ return __unionID__;}
			set{ __unionID__ = value;}
		}

		/**
		 * 充值计划列表
		 */
		[ProtoExField (122)]
		public PayPlanListDTO __payPlanList__;
		public PayPlanListDTO payPlanList
		{
			get{ return __payPlanList__;}
			set{ __payPlanList__ = value;}
		}

		/**
		 * 基金信息
		 */
		[ProtoExField (123)]
		public FundInfoDTO __fundInfo__;
		/// <summary>
		/// FundInfoDTO carries its own _game field of type GameDTO, so a GameDTO can reach another
		/// GameDTO both through fundInfo and through _game.
		/// </summary>
		public FundInfoDTO fundInfo
		{
			get{ return __fundInfo__;}
			set{ __fundInfo__ = value;}
		}

		/**
		 * 联盟战状态
		 */
		[ProtoExField (124)]
		public bool __unionWar__;
		/// <summary>
		/// Tag 124 is the last of the core block; after it the numbering jumps to 100000 for the
		/// change lists.
		/// </summary>
		public bool unionWar
		{
			get{ return __unionWar__;}
			set{ __unionWar__ = value;}
		}
		/**
		 * 资源变化的DTO
		 */
		[ProtoExField (100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>
		/// This and the following change entries repeat the block in FundInfoDTO and
		/// GainAllMailResultDTO with identical tags and types. Each step is 100, from 100000 to
		/// 102300, skipping 100600.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
			get{ return ___resourcesAlterList__;}
			set{ ___resourcesAlterList__ = value;}
		}
		/**
		 * 战斗力改变的武将
		 */
		[ProtoExField (100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		public List<FighterReceiveDTO> _fighterReceiveList
		{
			get{ return ___fighterReceiveList__;}
			set{ ___fighterReceiveList__ = value;}
		}
		/**
		 * 物品变化的DTO
		 */
		[ProtoExField (100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		public List<GoodsAlterDTO> _goodsAlterList
		{
			get{ return ___goodsAlterList__;}
			set{ ___goodsAlterList__ = value;}
		}
		/**
		 * 任务变化的DTO
		 */
		[ProtoExField (100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		public List<MissionAlterDTO> _missionAlterList
		{
			get{ return ___missionAlterList__;}
			set{ ___missionAlterList__ = value;}
		}
		/**
		 * vip的DTO
		 */
		[ProtoExField (100400)]
		public VipDTO ___vipAlter__;
		/// <summary>
		/// _vipAlter at tag 100400 is a second VipDTO slot beside vip at tag 107; the class keeps
		/// them separate and never copies one into the other.
		/// </summary>
		public VipDTO _vipAlter
		{
			get{ return ___vipAlter__;}
			set{ ___vipAlter__ = value;}
		}
		/**
		 * 战役层对象
		 */
		[ProtoExField (100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		public List<CampaignLevelsDTO> _campaignLevelsAlterList
		{
			get{ return ___campaignLevelsAlterList__;}
			set{ ___campaignLevelsAlterList__ = value;}
		}
		/**
		 * 战役章节对象
		 */
		[ProtoExField (100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		public CampaignChapterDTO _campaignChapterAlter
		{
			get{ return ___campaignChapterAlter__;}
			set{ ___campaignChapterAlter__ = value;}
		}
		/**
		 * 扫荡得到的神将礼包
		 */
		[ProtoExField (100800)]
		public AwardListDTO ___campaignGodAward__;
		public AwardListDTO _campaignGodAward
		{
			get{ return ___campaignGodAward__;}
			set{ ___campaignGodAward__ = value;}
		}
		/**
		 * 商店状态改变
		 */
		[ProtoExField (100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		public List<ShopStateDTO> _shopStateAlterList
		{
			get{ return ___shopStateAlterList__;}
			set{ ___shopStateAlterList__ = value;}
		}
		/**
		 * 远征改变
		 */
		[ProtoExField (101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
		{
			get{ return ___expeditionChallangeLevels__;}
			set{ ___expeditionChallangeLevels__ = value;}
		}
		/**
		 * 贤士会更新
		 */
		[ProtoExField (101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		public TotemSecretDTO _totemSecretUpdate
		{
			get{ return ___totemSecretUpdate__;}
			set{ ___totemSecretUpdate__ = value;}
		}
		/**
		 * 获得武将升级
		 */
		[ProtoExField (101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		public List<FighterReceiveExpDTO> _receiveExps
		{
			get{ return ___receiveExps__;}
			set{ ___receiveExps__ = value;}
		}
		/**
		 * 斗魂宫排名奖励
		 */
		[ProtoExField (101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		public ColosseoRankAlertDTO _colosseoRankAlter
		{
			get{ return ___colosseoRankAlter__;}
			set{ ___colosseoRankAlter__ = value;}
		}
		/**
		 * 得到新的邮件
		 */
		[ProtoExField (101400)]
		public NewMailDTO ___newMail__;
		public NewMailDTO _newMail
		{
			get{ return ___newMail__;}
			set{ ___newMail__ = value;}
		}
		/**
		 * 勇者无畏改变的DTO列表
		 */
		[ProtoExField (101500)]
		public List<TrialDTO> ___trialAlterList__;
		public List<TrialDTO> _trialAlterList
		{
			get{ return ___trialAlterList__;}
			set{ ___trialAlterList__ = value;}
		}
		/**
		 * 开启的功能
		 */
		[ProtoExField (101600)]
		public List<int> ___openFuncSysList__;
		public List<int> _openFuncSysList
		{
			get{ return ___openFuncSysList__;}
			set{ ___openFuncSysList__ = value;}
		}
		/**
		 * 商店改变列表
		 */
		[ProtoExField (101700)]
		public List<int> ___shopAlterList__;
		public List<int> _shopAlterList
		{
			get{ return ___shopAlterList__;}
			set{ ___shopAlterList__ = value;}
		}
		/**
		 * 出征状态改变
		 */
		[ProtoExField (101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		public List<FightStatusChangeDTO> _fightStatusChangeList
		{
			get{ return ___fightStatusChangeList__;}
			set{ ___fightStatusChangeList__ = value;}
		}
		/**
		 * 副本队长状态
		 */
		[ProtoExField (101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		public TeamInfoDTO _expeditionTeamStatusAlter
		{
			get{ return ___expeditionTeamStatusAlter__;}
			set{ ___expeditionTeamStatusAlter__ = value;}
		}
		/**
		 * 游戏属性DTO
		 */
		[ProtoExField (102000)]
		public GameDTO ___game__;
		/// <summary>
		/// Refers to another GameDTO and starts null, so a nested chain ends wherever this slot is
		/// left unset; nothing here stops it from being set to this same instance.
		/// </summary>
		public GameDTO _game
		{
			get{ return ___game__;}
			set{ ___game__ = value;}
		}
		/**
		 * 充值计划状态改变
		 */
		[ProtoExField (102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		public List<PayPlanDTO> _payPlanAlterList
		{
			get{ return ___payPlanAlterList__;}
			set{ ___payPlanAlterList__ = value;}
		}
		/**
		 * 城堡的信息
		 */
		[ProtoExField (102200)]
		public UnionCastleDTO ___castle__;
		public UnionCastleDTO _castle
		{
			get{ return ___castle__;}
			set{ ___castle__ = value;}
		}
		/**
		 * 联盟战信息
		 */
		[ProtoExField (102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		public UnionWarInfoDTO _unionWarInfo
		{
			get{ return ___unionWarInfo__;}
			set{ ___unionWarInfo__ = value;}
		}
		/// <summary>
		/// Returns 10010000, the number in this class's ProtoExContract attribute; the two literals
		/// are independent and have to change together.
		/// </summary>
		public override int DTO_ID 
		{
			get {
				return 10010000;
			}
		}
	}
}
