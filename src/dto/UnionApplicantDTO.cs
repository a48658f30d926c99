/*
 * Holds one union applicant's profile as tagged public fields, each with a pass-through property:
 * playerID, name, level, coloseoRank, head, gendar and vipLevel. The class is registered under
 * 10660300, the same number DTO_ID returns. UnionApplicantListDTO stores a list of these objects
 * in its tag-1 field. Tags 100000 and above repeat the alter block from TryToDoFailDTO with the
 * same types and numbers. Nothing here runs logic, so values leave exactly as they were stored.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
namespace dto
{
	/// <summary>
	/// This contract number must stay equal to the literal returned by DTO_ID at the end of the
	/// class.
	/// </summary>
	[ProtoExContract(10660300)]
	public class UnionApplicantDTO : DTO,WithAlterDTO 
	{
		/// <summary>
		/// playerID is a long here, whereas TryToDoFailDTO keeps its playerID as an int. Copying
		/// from this class into that one needs an explicit narrowing cast, which can lose high bits
		/// on large ids.
		/// </summary>
		[ProtoExField(1)]
		public long __playerID__;
		[ProtoExField(2)]
		public string __name__;
		/// <summary>
		/// The profile fields use tags 1, 2 and 4 to 8. A new profile field needs a tag outside
		/// that set and below the alter block's 100000.
		/// </summary>
		[ProtoExField(4)]
		public int __level__;
		[ProtoExField(5)]
		public int __coloseoRank__;
		/// <summary>
		/// head, gendar and vipLevel are plain ints with no range check, so whatever value is
		/// assigned is kept unchanged.
		/// </summary>
		[ProtoExField(6)]
		public int __head__;
		[ProtoExField(7)]
		public int __gendar__;
		[ProtoExField(8)]
		public int __vipLevel__;
		/// <summary>
		/// The alter block starts here, and each field is null until assigned.
		/// UnionApplicantListDTO carries its own copy of this block, so an applicant inside a list
		/// and the list itself each have separate alter fields.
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
		/// <summary>
		/// The constructor sets nothing. The numeric fields start at 0, and name and every alter
		/// field start at null.
		/// </summary>
		public UnionApplicantDTO ()
		{
		}
		/// <summary>
		/// Each profile property reads and writes its field directly, so setting the field or the
		/// property has the same effect.
		/// </summary>
		public long playerID {
			get{
				return this.__playerID__;
			}
			set{
				this.__playerID__ = value;
			}
		}
		public string name {
			get{
				return this.__name__;
			}
			set{
				this.__name__ = value;
			}
		}
		public int level {
			get{
				return this.__level__;
			}
			set{
				this.__level__ = value;
			}
		}
		public int coloseoRank {
			get{
				return this.__coloseoRank__;
			}
			set{
				this.__coloseoRank__ = value;
			}
		}
		public int head {
			get{
				return this.__head__;
			}
			set{
				this.__head__ = value;
			}
		}
		public int gendar {
			get{
				return this.__gendar__;
			}
			set{
				this.__gendar__ = value;
			}
		}
		public int vipLevel {
			get{
				return this.__vipLevel__;
			}
			set{
				this.__vipLevel__ = value;
			}
		}
		/// <summary>
		/// Alter-block getters return the stored reference itself rather than a copy. Editing the
		/// returned list changes this applicant's data in place.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			get{
				return this.___resourcesAlterList__;
			}
			set{
				this.___resourcesAlterList__ = value;
			}
		}
		public List<FighterReceiveDTO> _fighterReceiveList {
			get{
				return this.___fighterReceiveList__;
			}
			set{
				this.___fighterReceiveList__ = value;
			}
		}
		public List<GoodsAlterDTO> _goodsAlterList {
			get{
				return this.___goodsAlterList__;
			}
			set{
				this.___goodsAlterList__ = value;
			}
		}
		public List<MissionAlterDTO> _missionAlterList {
			get{
				return this.___missionAlterList__;
			}
			set{
				this.___missionAlterList__ = value;
			}
		}
		public VipDTO _vipAlter {
			get{
				return this.___vipAlter__;
			}
			set{
				this.___vipAlter__ = value;
			}
		}
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get{
				return this.___campaignLevelsAlterList__;
			}
			set{
				this.___campaignLevelsAlterList__ = value;
			}
		}
		public CampaignChapterDTO _campaignChapterAlter {
			get{
				return this.___campaignChapterAlter__;
			}
			set{
				this.___campaignChapterAlter__ = value;
			}
		}
		public AwardListDTO _campaignGodAward {
			get{
				return this.___campaignGodAward__;
			}
			set{
				this.___campaignGodAward__ = value;
			}
		}
		public List<ShopStateDTO> _shopStateAlterList {
			get{
				return this.___shopStateAlterList__;
			}
			set{
				this.___shopStateAlterList__ = value;
			}
		}
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get{
				return this.___expeditionChallangeLevels__;
			}
			set{
				this.___expeditionChallangeLevels__ = value;
			}
		}
		public TotemSecretDTO _totemSecretUpdate {
			get{
				return this.___totemSecretUpdate__;
			}
			set{
				this.___totemSecretUpdate__ = value;
			}
		}
		public List<FighterReceiveExpDTO> _receiveExps {
			get{
				return this.___receiveExps__;
			}
			set{
				this.___receiveExps__ = value;
			}
		}
		public ColosseoRankAlertDTO _colosseoRankAlter {
			get{
				return this.___colosseoRankAlter__;
			}
			set{
				this.___colosseoRankAlter__ = value;
			}
		}
		public NewMailDTO _newMail {
			get{
				return this.___newMail__;
			}
			set{
				this.___newMail__ = value;
			}
		}
		public List<TrialDTO> _trialAlterList {
			get{
				return this.___trialAlterList__;
			}
			set{
				this.___trialAlterList__ = value;
			}
		}
		public List<int> _openFuncSysList {
			get{
				return this.___openFuncSysList__;
			}
			set{
				this.___openFuncSysList__ = value;
			}
		}
		public List<int> _shopAlterList {
			get{
				return this.___shopAlterList__;
			}
			set{
				this.___shopAlterList__ = value;
			}
		}
		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get{
				return this.___fightStatusChangeList__;
			}
			set{
				this.___fightStatusChangeList__ = value;
			}
		}
		public TeamInfoDTO _expeditionTeamStatusAlter {
			get{
				return this.___expeditionTeamStatusAlter__;
			}
			set{
				this.___expeditionTeamStatusAlter__ = value;
			}
		}
		public GameDTO _game {
			get{
				return this.___game__;
			}
			set{
				this.___game__ = value;
			}
		}
		public List<PayPlanDTO> _payPlanAlterList {
			get{
				return this.___payPlanAlterList__;
			}
			set{
				this.___payPlanAlterList__ = value;
			}
		}
		public UnionCastleDTO _castle {
			get{
				return this.___castle__;
			}
			set{
				this.___castle__ = value;
			}
		}
		public UnionWarInfoDTO _unionWarInfo {
			get{
				return this.___unionWarInfo__;
			}
			set{
				this.___unionWarInfo__ = value;
			}
		}
		/// <summary>
		/// Overrides the member from DTO and returns the same number as the ProtoExContract
		/// attribute above the class.
		/// </summary>
		public override int DTO_ID { get { return 10660300; } }
	}
}
