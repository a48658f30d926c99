/*
 * Holds one update message made of many optional parts. Each part is a public field tagged with a
 * ProtoExField number and paired with a property of the same type that reads or writes that field
 * directly. Tags 1 to 14 hold this message's own text-related parts. Tags from 100000 up hold a
 * block of change lists and status objects that TextCardDTO and TextColosseoRankAwardDTO declare
 * with the same names, types and tags. The properties add no checks, so any reference field stays
 * null, and the int key stays zero, until a sender fills it. DTO_ID returns the same contract
 * number given in the class attribute.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// The ProtoExContract number and the value returned by DTO_ID are both 10530300, so changing
	/// one without the other leaves the class carrying two different identifiers.
	/// </summary>
	[ProtoExContract(10530300)]
	public class TextAttributeDTO : DTO, WithAlterDTO {
		/** 玩家属性相关数据 */
		[ProtoExField(1)]
		public TextPlayerDTO __player__;

		/** 玩家改名结果 */
		[ProtoExField(2)]
		public PlayerRenameDTO __playerRenameDTO__;

		/** 排行榜领奖 */
		[ProtoExField(3)]
		public TextRankAwardDTO __awardList__;

		/** 工会属性 */
		[ProtoExField(4)]
		public TextUnionDTO __union__;

		/** 文本key，用于标识本次更新对应的业务唯一，客户端收到后只使用一次，用于界面刷新 */
		[ProtoExField(5)]
		public int __key__;

		/** 战斗单位属性 */
		[ProtoExField(6)]
		public TextFighterDTO __fighter__;

		/** 行动单元属性 */
		[ProtoExField(7)]
		public TextActionDTO __action__;

		/** 活动 */
		[ProtoExField(8)]
		public TextOSActivityDTO __osActivity__;

		/** 充值返利 */
		[ProtoExField(9)]
		public PayReturnParamDTO __payReturn__;

		/** 卡牌属性 */
		[ProtoExField(10)]
		public TextCardDTO __card__;

		/** 物品属性 */
		[ProtoExField(11)]
		public TextItemDTO __item__;

		/** 数字属性 */
		[ProtoExField(12)]
		public TextNumberDTO __num__;

		/** 战盟塔飘窗 */
		[ProtoExField(13)]
		public TextUnionCastleLevelsDTO __unionCastleLevels__;

		/** 工会战战果 */
		[ProtoExField(14)]
		public TextUnionWarSituationDTO __unionWarSituationDTO__;

		/// <summary>
		/// The tags in this shared block rise in steps of 100 from 100000 to 102300, and no field
		/// uses 100600. Field for field, they match the same block in TextCardDTO and
		/// TextColosseoRankAwardDTO, so a member added to or renumbered in one class alone no
		/// longer lines up with the other two.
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

		/** 图腾 */
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;

		/// <summary>
		/// This list has a different element type from ___fighterReceiveList__ at tag 100100, so
		/// the two are filled and read independently.
		/// </summary>
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;

		/** 竞技场排名警示 */
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;

		/** 新消息警示 */
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;

		/** 试炼场 */
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;

		/** 开启功能列表 */
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;

		/** 商店开启状态 */
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;

		/** 战斗单位的状态改变 */
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;

		/** 队伍状态 */
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;

		/** 游戏初始化数据 */
		[ProtoExField(102000)]
		public GameDTO ___game__;

		//充值计划
		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;

		/** 工会城堡箭头 */
		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;

		/** 工会战数据 */
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;

		/// <summary>
		/// The constructor sets nothing, so every reference field starts null and __key__ starts at
		/// 0. A reader must null-check each part it uses, because a message may carry only a few of
		/// them.
		/// </summary>
		public TextAttributeDTO() {
		}

		/// <summary>
		/// Each property is a plain pass-through to the field with the matching name, with no copy
		/// and no validation. The getter returns the very list or object the field holds, so
		/// changing that object changes this DTO as well.
		/// </summary>
		public TextPlayerDTO player {
			get { return __player__; }
			set { this.__player__ = value; }
		}

		public PlayerRenameDTO playerRenameDTO {
			get { return __playerRenameDTO__; }
			set { this.__playerRenameDTO__ = value; }
		}

		public TextRankAwardDTO awardList {
			get { return __awardList__; }
			set { this.__awardList__ = value; }
		}

		public TextUnionDTO union {
			get { return __union__; }
			set { this.__union__ = value; }
		}

		/// <summary>
		/// Here key is an int, while TextCardDTO and TextColosseoRankAwardDTO declare key as a
		/// string under tag 200000. Code that handles all three types cannot treat their keys as
		/// the same type.
		/// </summary>
		public int key {
			get { return __key__; }
			set { this.__key__ = value; }
		}

		public TextFighterDTO fighter {
			get { return __fighter__; }
			set { this.__fighter__ = value; }
		}

		public TextActionDTO action {
			get { return __action__; }
			set { this.__action__ = value; }
		}

		public TextOSActivityDTO osActivity {
			get { return __osActivity__; }
			set { this.__osActivity__ = value; }
		}

		public PayReturnParamDTO payReturn {
			get { return __payReturn__; }
			set { this.__payReturn__ = value; }
		}

		public TextCardDTO card {
			get { return __card__; }
			set { this.__card__ = value; }
		}

		public TextItemDTO item {
			get { return __item__; }
			set { this.__item__ = value; }
		}

		public TextNumberDTO num {
			get { return __num__; }
			set { this.__num__ = value; }
		}

		public TextUnionCastleLevelsDTO unionCastleLevels {
			get { return __unionCastleLevels__; }
			set { this.__unionCastleLevels__ = value; }
		}

		public TextUnionWarSituationDTO unionWarSituationDTO {
			get { return __unionWarSituationDTO__; }
			set { this.__unionWarSituationDTO__ = value; }
		}

		/// <summary>
		/// Each property for the shared block drops one leading underscore and both trailing ones
		/// from its field name. For example, the field ___resourcesAlterList__ becomes the property
		/// _resourcesAlterList.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			get { return ___resourcesAlterList__; }
			set { this.___resourcesAlterList__ = value; }
		}

		public List<FighterReceiveDTO> _fighterReceiveList {
			get { return ___fighterReceiveList__; }
			set { this.___fighterReceiveList__ = value; }
		}

		public List<GoodsAlterDTO> _goodsAlterList {
			get { return ___goodsAlterList__; }
			set { this.___goodsAlterList__ = value; }
		}

		public List<MissionAlterDTO> _missionAlterList {
			get { return ___missionAlterList__; }
			set { this.___missionAlterList__ = value; }
		}

		public VipDTO _vipAlter {
			get { return ___vipAlter__; }
			set { this.___vipAlter__ = value; }
		}

		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get { return ___campaignLevelsAlterList__; }
			set { this.___campaignLevelsAlterList__ = value; }
		}

		public CampaignChapterDTO _campaignChapterAlter {
			get { return ___campaignChapterAlter__; }
			set { this.___campaignChapterAlter__ = value; }
		}

		public AwardListDTO _campaignGodAward {
			get { return ___campaignGodAward__; }
			set { this.___campaignGodAward__ = value; }
		}

		public List<ShopStateDTO> _shopStateAlterList {
			get { return ___shopStateAlterList__; }
			set { this.___shopStateAlterList__ = value; }
		}

		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get { return ___expeditionChallangeLevels__; }
			set { this.___expeditionChallangeLevels__ = value; }
		}

		public TotemSecretDTO _totemSecretUpdate {
			get { return ___totemSecretUpdate__; }
			set { this.___totemSecretUpdate__ = value; }
		}

		public List<FighterReceiveExpDTO> _receiveExps {
			get { return ___receiveExps__; }
			set { this.___receiveExps__ = value; }
		}

		public ColosseoRankAlertDTO _colosseoRankAlter {
			get { return ___colosseoRankAlter__; }
			set { this.___colosseoRankAlter__ = value; }
		}

		public NewMailDTO _newMail {
			get { return ___newMail__; }
			set { this.___newMail__ = value; }
		}

		public List<TrialDTO> _trialAlterList {
			get { return ___trialAlterList__; }
			set { this.___trialAlterList__ = value; }
		}

		/// <summary>
		/// _openFuncSysList and _shopAlterList hold bare ints rather than DTO objects, so these
		/// properties attach no meaning to the numbers they return.
		/// </summary>
		public List<int> _openFuncSysList {
			get { return ___openFuncSysList__; }
			set { this.___openFuncSysList__ = value; }
		}

		public List<int> _shopAlterList {
			get { return ___shopAlterList__; }
			set { this.___shopAlterList__ = value; }
		}

		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get { return ___fightStatusChangeList__; }
			set { this.___fightStatusChangeList__ = value; }
		}

		public TeamInfoDTO _expeditionTeamStatusAlter {
			get { return ___expeditionTeamStatusAlter__; }
			set { this.___expeditionTeamStatusAlter__ = value; }
		}

		public GameDTO _game {
			get { return ___game__; }
			set { this.___game__ = value; }
		}

		public List<PayPlanDTO> _payPlanAlterList {
			get { return ___payPlanAlterList__; }
			set { this.___payPlanAlterList__ = value; }
		}

		public UnionCastleDTO _castle {
			get { return ___castle__; }
			set { this.___castle__ = value; }
		}

		public UnionWarInfoDTO _unionWarInfo {
			get { return ___unionWarInfo__; }
			set { this.___unionWarInfo__ = value; }
		}

		/// <summary>
		/// This override returns the same constant as the class attribute. Code that holds only a
		/// DTO reference gets 10530300 through it without reading attributes.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10530300;
			}
		}
	}
}
