/*
 * Describes a formation as an int item id, a list of long indexes and a long totem value, followed
 * by the alter block repeated across these DTO classes. Each property reads or writes its field
 * without checks, and DTO_ID returns 10220200, the same number as the ProtoExContract attribute.
 * With no constructor declared, every list starts null and every number starts at 0 until a caller
 * assigns it.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// This number must match the literal returned by DTO_ID; the two are maintained separately.
	/// </summary>
	[ProtoExContract(10220200)]
	public class FormationDTO : DTO, WithAlterDTO {
		[ProtoExField(1)]
		public int __itemID__;
		/// <summary>
		/// The field and its property neither sort, deduplicate nor check the length of this list,
		/// so order and duplicates are exactly what the caller supplied.
		/// </summary>
		[ProtoExField(2)]
		public List<long> __indexList__;
		/// <summary>
		/// A single long, separate from the TotemSecretDTO alter field numbered 101100 further
		/// down.
		/// </summary>
		[ProtoExField(3)]
		public long __totem__;
		/// <summary>
		/// From here to 102300 the declarations match the other three DTOs field for field and
		/// number for number. An edit to this block in one class does not carry over to the others
		/// unless repeated there.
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
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		public int itemID {
			get{ return this.__itemID__; }
			set{ this.__itemID__ = value; }
		}
		/// <summary>
		/// Setting indexList stores the caller's list itself, so later edits the caller makes to
		/// that list show through this DTO.
		/// </summary>
		public List<long> indexList {
			get{ return this.__indexList__; }
			set{ this.__indexList__ = value; }
		}
		public long totem {
			get{ return this.__totem__; }
			set{ this.__totem__ = value; }
		}
		public List<ResourcesAlterDTO> _resourcesAlterList {
			get{ return this.___resourcesAlterList__; }
			set{ this.___resourcesAlterList__ = value; }
		}
		public List<FighterReceiveDTO> _fighterReceiveList {
			get{ return this.___fighterReceiveList__; }
			set{ this.___fighterReceiveList__ = value; }
		}
		public List<GoodsAlterDTO> _goodsAlterList {
			get{ return this.___goodsAlterList__; }
			set{ this.___goodsAlterList__ = value; }
		}
		public List<MissionAlterDTO> _missionAlterList {
			get{ return this.___missionAlterList__; }
			set{ this.___missionAlterList__ = value; }
		}
		public VipDTO _vipAlter {
			get{ return this.___vipAlter__; }
			set{ this.___vipAlter__ = value; }
		}
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get{ return this.___campaignLevelsAlterList__; }
			set{ this.___campaignLevelsAlterList__ = value; }
		}
		public CampaignChapterDTO _campaignChapterAlter {
			get{ return this.___campaignChapterAlter__; }
			set{ this.___campaignChapterAlter__ = value; }
		}
		public AwardListDTO _campaignGodAward {
			get{ return this.___campaignGodAward__; }
			set{ this.___campaignGodAward__ = value; }
		}
		public List<ShopStateDTO> _shopStateAlterList {
			get{ return this.___shopStateAlterList__; }
			set{ this.___shopStateAlterList__ = value; }
		}
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get{ return this.___expeditionChallangeLevels__; }
			set{ this.___expeditionChallangeLevels__ = value; }
		}
		public TotemSecretDTO _totemSecretUpdate {
			get{ return this.___totemSecretUpdate__; }
			set{ this.___totemSecretUpdate__ = value; }
		}
		public List<FighterReceiveExpDTO> _receiveExps {
			get{ return this.___receiveExps__; }
			set{ this.___receiveExps__ = value; }
		}
		public ColosseoRankAlertDTO _colosseoRankAlter {
			get{ return this.___colosseoRankAlter__; }
			set{ this.___colosseoRankAlter__ = value; }
		}
		public NewMailDTO _newMail {
			get{ return this.___newMail__; }
			set{ this.___newMail__ = value; }
		}
		public List<TrialDTO> _trialAlterList {
			get{ return this.___trialAlterList__; }
			set{ this.___trialAlterList__ = value; }
		}
		public List<int> _openFuncSysList {
			get{ return this.___openFuncSysList__; }
			set{ this.___openFuncSysList__ = value; }
		}
		public List<int> _shopAlterList {
			get{ return this.___shopAlterList__; }
			set{ this.___shopAlterList__ = value; }
		}
		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get{ return this.___fightStatusChangeList__; }
			set{ this.___fightStatusChangeList__ = value; }
		}
		public TeamInfoDTO _expeditionTeamStatusAlter {
			get{ return this.___expeditionTeamStatusAlter__; }
			set{ this.___expeditionTeamStatusAlter__ = value; }
		}
		public GameDTO _game {
			get{ return this.___game__; }
			set{ this.___game__ = value; }
		}
		public List<PayPlanDTO> _payPlanAlterList {
			get{ return this.___payPlanAlterList__; }
			set{ this.___payPlanAlterList__ = value; }
		}
		public UnionCastleDTO _castle {
			get{ return this.___castle__; }
			set{ this.___castle__ = value; }
		}
		public UnionWarInfoDTO _unionWarInfo {
			get{ return this.___unionWarInfo__; }
			set{ this.___unionWarInfo__ = value; }
		}
		/// <summary>
		/// A constant override that returns the same id for any contents, including an instance
		/// with every field left null or 0.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10220200;
			}
		}
	}
}
