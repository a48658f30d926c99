/*
 * Bundles a long id, a long exp value and a FighterDTO with the shared alter block that
 * FighterListDTO, FighterReceiveDTO and FormationDTO also declare. Every property is a plain
 * pass-through to its field, and DTO_ID returns the number also placed on the ProtoExContract
 * attribute. The block's ___receiveExps__ list takes elements of this very class, so instances can
 * contain others of the same type.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// Kept equal by hand to the 10131100 returned by DTO_ID.
	/// </summary>
	[ProtoExContract(10131100)]
	public class FighterReceiveExpDTO : DTO, WithAlterDTO {
		/// <summary>
		/// id and exp are longs, unlike the int itemID of FighterReceiveDTO and FormationDTO.
		/// Copying them into an int needs an explicit cast, which corrupts values beyond
		/// 2147483647: for example, 3000000000 does not fit.
		/// </summary>
		[ProtoExField(1)]
		public long __id__;
		[ProtoExField(2)]
		public long __exp__;
		/// <summary>
		/// This field is null until assigned, and the fighter property returns this same reference
		/// rather than a copy.
		/// </summary>
		[ProtoExField(3)]
		public FighterDTO __fighter__;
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
		/// <summary>
		/// This is the self-referential list at 101200: each element is a FighterReceiveExpDTO with
		/// its own ___receiveExps__ field, so nesting can repeat with no limit set here.
		/// </summary>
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
		/// <summary>
		/// The long properties read 0 when never set, so reading them cannot tell an explicit 0
		/// from an unassigned value.
		/// </summary>
		public long id {
			get{ return this.__id__; }
			set{ this.__id__ = value; }
		}
		public long exp {
			get{ return this.__exp__; }
			set{ this.__exp__ = value; }
		}
		public FighterDTO fighter {
			get{ return this.__fighter__; }
			set{ this.__fighter__ = value; }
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
		/// Returns a constant that ignores id, exp, fighter and every alter field.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10131100;
			}
		}
	}
}
