/*
 * Holds one union war record as public fields, each tagged with a ProtoExField number, with a
 * property over every field that only passes values through. The first six fields carry the war
 * data. The fields tagged 100000 to 102300 form a block of alter payloads that VipDTO and WareDTO
 * declare with the same tags and types. DTO_ID returns the same number that the ProtoExContract
 * attribute gives the class. The constructor initialises nothing, so every list and nested DTO is
 * null until something assigns it.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
	// 联盟战戏斗信息
	[ProtoExContract(10921700)]
	public class UnionWarInfoDTO : DTO, WithAlterDTO {

		/// <summary>
		/// Tags for the war data skip numbers (1, 3, 5, 6, 8, 9), so a new field needs a number
		/// that no other field in this class uses, including the alter block below.
		/// </summary>
		[ProtoExField(1)]
		public long __id__;

		// 攻方进攻方星数
		[ProtoExField(3)]
		public int __attackStar__;

		// 防守方星数
		[ProtoExField(5)]
		public int __defendStar__;

		// 结束时间 - 攻击开始时间，防守方无开始时间，结束时间不为0则为防守方信息
		[ProtoExField(6)]
		public long __endTime__;

		// 攻击方联盟id，仅攻击方记录
		[ProtoExField(8)]
		public long __attackUnionID__;

		// 防守方联盟id，仅防守方记录
		[ProtoExField(9)]
		public long __defUnionID__;

		/// <summary>
		/// The alter block starts here. Tags rise in steps of 100 from 100000, with 100600 unused,
		/// and each field stays null unless it is filled, so readers must null-check before
		/// iterating or dereferencing.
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

		/// <summary>
		/// This field has the class's own type, so one UnionWarInfoDTO can nest another, which has
		/// its own such field. Nesting stops at the first one left null.
		/// </summary>
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;


		/// <summary>
		/// A fresh object reads endTime 0. By the rule in the endTime field comment it therefore
		/// does not count as defender information until endTime is set non-zero.
		/// </summary>
		public UnionWarInfoDTO() {}

		public long id {
			get { return __id__; }
			set { __id__ = value; }
		}

		public int attackStar {
			get { return __attackStar__; }
			set { __attackStar__ = value; }
		}

		public int defendStar {
			get { return __defendStar__; }
			set { __defendStar__ = value; }
		}

		/// <summary>
		/// The setter stores any value with no check. Because the field comment makes a non-zero
		/// endTime the marker of a defender record, writing 0 here makes a defender record read as
		/// attacker data.
		/// </summary>
		public long endTime {
			get { return __endTime__; }
			set { __endTime__ = value; }
		}

		/// <summary>
		/// Neither union ID setter checks the other field. Following the field comments, an
		/// attacker record fills attackUnionID and leaves defUnionID at 0, and a defender record
		/// does the reverse.
		/// </summary>
		public long attackUnionID {
			get { return __attackUnionID__; }
			set { __attackUnionID__ = value; }
		}

		public long defUnionID {
			get { return __defUnionID__; }
			set { __defUnionID__ = value; }
		}

		/// <summary>
		/// Each underscore-prefixed property returns its field's reference itself, not a copy, so
		/// adding to a list obtained here changes the list held by this DTO.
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
			set { ___trialAlterList__ = value; }
		}

		public List<int> _openFuncSysList {
			get { return ___openFuncSysList__; }
			set { ___openFuncSysList__ = value; }
		}

		public List<int> _shopAlterList {
			get { return ___shopAlterList__; }
			set { ___shopAlterList__ = value; }
		}

		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get { return ___fightStatusChangeList__; }
			set { ___fightStatusChangeList__ = value; }
		}

		public TeamInfoDTO _expeditionTeamStatusAlter {
			get { return ___expeditionTeamStatusAlter__; }
			set { ___expeditionTeamStatusAlter__ = value; }
		}

		public GameDTO _game {
			get { return ___game__; }
			set { ___game__ = value; }
		}

		public List<PayPlanDTO> _payPlanAlterList {
			get { return ___payPlanAlterList__; }
			set { ___payPlanAlterList__ = value; }
		}

		public UnionCastleDTO _castle {
			get { return ___castle__; }
			set { ___castle__ = value; }
		}

		public UnionWarInfoDTO _unionWarInfo {
			get { return ___unionWarInfo__; }
			set { ___unionWarInfo__ = value; }
		}


		/// <summary>
		/// This literal must match the ProtoExContract number on the class. The two are written
		/// separately, so editing one alone makes them disagree.
		/// </summary>
		public override int DTO_ID{
			get {
				return 10921700;
			}
		}

	}
}
