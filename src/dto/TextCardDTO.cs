/*
 * Holds a card-related update: an int card type and a string key. It also carries the same shared
 * block of change lists and status objects, under tags 100000 to 102300, that TextAttributeDTO and
 * TextColosseoRankAwardDTO hold. Each public field is paired with a property that reads or writes
 * it directly, with no checks, so unset references stay null and cardType stays zero. DTO_ID
 * returns the contract number from the class attribute.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// The number 10530409 appears both here and in DTO_ID, and the two must stay equal.
	/// </summary>
	[ProtoExContract(10530409)]
	public class TextCardDTO : DTO, WithAlterDTO {
		/// <summary>
		/// The numbers are assigned explicitly and do not follow declaration order. Key takes
		/// 200000, which sits above the shared block, while cardType below takes 3. Tags 1 and 2
		/// are not used in this class.
		/// </summary>
		[ProtoExField(200000)]
		public string __key__;

		/** 卡类型 */
		[ProtoExField(3)]
		public int __cardType__;

		/// <summary>
		/// This shared block uses the same names, types and tag numbers as in TextAttributeDTO,
		/// including the jump from 100500 to 100700.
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
		/// The constructor sets nothing, so __key__ and every list or object field start null and
		/// __cardType__ starts at 0.
		/// </summary>
		public TextCardDTO() {
		}

		/// <summary>
		/// The properties pass straight through to their fields. A getter hands back the held list
		/// or object itself, so edits made through it land in this DTO.
		/// </summary>
		public int cardType {
			get { return __cardType__; }
			set { this.__cardType__ = value; }
		}

		/// <summary>
		/// Unlike the int key of TextAttributeDTO, this string key can be null when unset.
		/// </summary>
		public string key {
			get { return __key__; }
			set { this.__key__ = value; }
		}

		/// <summary>
		/// The property names drop one leading and both trailing underscores from the field names,
		/// as in ___goodsAlterList__ to _goodsAlterList.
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
		/// This override returns the same constant as the class attribute, so code holding only a
		/// DTO reference reads 10530409 without inspecting attributes.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10530409;
			}
		}
	}
}
