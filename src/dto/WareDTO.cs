/*
 * Describes one entry with an enhancement level, star level, star and quality experience with
 * their maximums, a quality id, a fighter id, a nested FightAbilitysDTO, an item id, a power value
 * and its own id. After these comes the same alter block, tags 100000 to 102300, that VipDTO and
 * UnionWarInfoDTO carry. Each field is public behind a property that only passes values through.
 * DTO_ID returns the number from the ProtoExContract attribute.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
	/// <summary>
	/// This contract number and the value DTO_ID returns are two separate literals that currently
	/// agree.
	/// </summary>
	[ProtoExContract(10520300)]
	public class WareDTO : DTO, WithAlterDTO {

		// 强化等级
		[ProtoExField(1)]
		public int __strLevel__;

		// 星级
		[ProtoExField(2)]
		public int __star__;

		// 星级经验
		[ProtoExField(3)]
		public long __starExp__;

		// 最大星级经验
		[ProtoExField(4)]
		public long __maxStarExp__;

		// 品质经验
		[ProtoExField(6)]
		public long __qltyExp__;

		// 最大品质经验
		[ProtoExField(7)]
		public long __maxQltyExp__;

		/// <summary>
		/// qualityID is an int id kept apart from the long qltyExp and maxQltyExp pair. No code
		/// here derives one from the other.
		/// </summary>
		[ProtoExField(8)]
		public int __qualityID__;

		/// <summary>
		/// fighterID is 0 on a new object, so code that reads it cannot tell an unset field from a
		/// stored 0.
		/// </summary>
		[ProtoExField(9)]
		public long __fighterID__;

		/// <summary>
		/// abilitys is a nested DTO that starts null, so reading any member through it on a fresh
		/// WareDTO throws a NullReferenceException until it is assigned.
		/// </summary>
		[ProtoExField(10)]
		public FightAbilitysDTO __abilitys__;

		[ProtoExField(11)]
		public int __itemID__;

		// 战力
		[ProtoExField(13)]
		public int __power__;

		/// <summary>
		/// id is tagged 15 and declared last, after power at 13. Tags here run 1–4, 6–11, 13, 15,
		/// so the declaration order does not show which numbers are free.
		/// </summary>
		[ProtoExField(15)]
		public long __id__;

		/// <summary>
		/// The alter block matches the one in VipDTO and UnionWarInfoDTO tag for tag. Any entry
		/// added to one class needs the same tag and type in the others to keep them aligned.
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
		/// Through this field a WareDTO can hold a UnionWarInfoDTO, and that object's own _vipAlter
		/// can hold a VipDTO. An object graph can therefore run several levels deep across these
		/// three classes.
		/// </summary>
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;


		/// <summary>
		/// A fresh WareDTO has every number at 0 and every reference field, abilitys included, set
		/// to null.
		/// </summary>
		public WareDTO() {}

		public int strLevel {
			get { return __strLevel__; }
			set { __strLevel__ = value; }
		}

		public int star {
			get { return __star__; }
			set { __star__ = value; }
		}

		/// <summary>
		/// starExp and its maximum are long, unlike VipDTO's int exp, so values above 2147483647
		/// fit. The setter does not compare starExp against maxStarExp.
		/// </summary>
		public long starExp {
			get { return __starExp__; }
			set { __starExp__ = value; }
		}

		public long maxStarExp {
			get { return __maxStarExp__; }
			set { __maxStarExp__ = value; }
		}

		public long qltyExp {
			get { return __qltyExp__; }
			set { __qltyExp__ = value; }
		}

		public long maxQltyExp {
			get { return __maxQltyExp__; }
			set { __maxQltyExp__ = value; }
		}

		public int qualityID {
			get { return __qualityID__; }
			set { __qualityID__ = value; }
		}

		public long fighterID {
			get { return __fighterID__; }
			set { __fighterID__ = value; }
		}

		/// <summary>
		/// The getter hands back the stored FightAbilitysDTO itself, so edits made through it
		/// change this WareDTO's data.
		/// </summary>
		public FightAbilitysDTO abilitys {
			get { return __abilitys__; }
			set { __abilitys__ = value; }
		}

		public int itemID {
			get { return __itemID__; }
			set { __itemID__ = value; }
		}

		public int power {
			get { return __power__; }
			set { __power__ = value; }
		}

		public long id {
			get { return __id__; }
			set { __id__ = value; }
		}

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
		/// This returns 10520300, the number also given in the ProtoExContract attribute. The two
		/// must be edited together.
		/// </summary>
		public override int DTO_ID{
			get {
				return 10520300;
			}
		}

	}
}
