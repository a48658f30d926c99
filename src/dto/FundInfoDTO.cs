/*
 * Holds two fund records plus a shared block of change lists as one message object. Its contract
 * number, 10900300, is also what DTO_ID returns. Each member is a public field tagged with a
 * ProtoExField number, paired with a property that reads and writes that same field with no
 * checks, copies or defaults. So null stays null, and a list set through the property is the very
 * list seen through the field. Tags 1 and 2 carry the fund data. Tags from 100000 upward repeat
 * the change block of GainAllMailResultDTO and GameDTO with the same numbers and types.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
	/**
	 * 基金信息DTO
	 */
	[ProtoExContract (10900300)]
	public class FundInfoDTO : DTO, WithAlterDTO
	{
		/// <summary>
		/// Does nothing beyond the base constructor, so every reference field starts as null, lists
		/// included; readers have to expect any list or object here to be absent rather than empty.
		/// </summary>
		public FundInfoDTO () : base ()
		{}

		/**
		 * 成长基金
		 */
		[ProtoExField (1)]
		public FundDTO __wholeFund__;
		/// <summary>
		/// Reads and writes __wholeFund__ directly; the field and this property are two names for
		/// one slot, so an assignment through either is seen through both.
		/// </summary>
		public FundDTO wholeFund
		{
			get{ return __wholeFund__;}
			set{ __wholeFund__ = value;}
		}

		/// <summary>
		/// Tag 2 follows tag 1 directly, keeping the fund data well below the 100000 range the
		/// change block uses.
		/// </summary>
		[ProtoExField (2)]
		public FundDTO __fund__;
		public FundDTO fund
		{
			get{ return __fund__;}
			set{ __fund__ = value;}
		}
		/**
		 * 资源变化的DTO
		 */
		[ProtoExField (100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>
		/// The change block starts at tag 100000 and climbs in steps of 100 up to 102300, with
		/// 100600 not used; a new entry needs a number not already taken in this range.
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
		/// <summary>
		/// Entries are bare ints rather than DTOs, so nothing in this class gives each number a
		/// meaning or a range.
		/// </summary>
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
		/// Typed as GameDTO, which has a fundInfo field of this very type, so a GameDTO and a
		/// FundInfoDTO can nest inside each other; walking such a tree ends only where a reference
		/// is null.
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
		/// Returns the same literal as the ProtoExContract attribute on the class; nothing ties the
		/// two together, so changing one without the other leaves them disagreeing.
		/// </summary>
		public override int DTO_ID 
		{
			get {
				return 10900300;
			}
		}
	}
}
