/*
 * Defines a serializable message with a member name, an item ID, a castle name and a win count.
 * Like the other Text DTOs in this document, it also carries a key string and the shared block of
 * optional change objects and lists. Its own four fields use tags 1 to 4, the key uses 200000, and
 * the shared block uses 100000 to 102300. Each property is a direct pass-through to a public
 * field, so nothing is validated, defaulted or copied on the way in or out. DTO_ID repeats the
 * number declared in the class attribute.
 */
using System;
using System.Collections.Generic;
using bralania.core;
namespace dto{
	/// <summary>
	/// The value in this attribute is repeated as the literal returned by DTO_ID, so the two must
	/// be changed together to stay consistent.
	/// </summary>
	[ProtoExContract(10530412)]

	public class TextUnionCastleLevelsDTO : DTO,WithAlterDTO {
		/// <summary>
		/// Own data occupies tags 1 to 4, well below the shared change block starting at 100000, so
		/// the two ranges stay apart.
		/// </summary>
		[ProtoExField(1)]
		public string __memberName__;
		[ProtoExField(2)]
		public int __itemID__;
		[ProtoExField(3)]
		public string __castleName__;
		/// <summary>
		/// Stored as a plain int with no lower bound, so a negative count is kept if assigned; a
		/// freshly built object holds 0.
		/// </summary>
		[ProtoExField(4)]
		public int __winTimes__;
	    /// <summary>
	    /// The key's tag of 200000 lies above every shared change tag used in the class, keeping it
	    /// clear of that block.
	    /// </summary>
	    [ProtoExField(200000)]
	    public String __key__;
		/// <summary>
		/// The constructor does not create these lists, so each is null until assigned; code
		/// reading them should check for null before enumerating.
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
		/// After construction memberName and castleName are null and itemID and winTimes are 0,
		/// since nothing is assigned here.
		/// </summary>
		public TextUnionCastleLevelsDTO(){}
		
		/// <summary>
		/// Both string accessors pass values through unchanged, so null or empty names are accepted
		/// and stored as given.
		/// </summary>
		public string memberName {
			get {
				return __memberName__;
			}
			set {
				__memberName__ = value;
			}
		}
		public int itemID {
			get {
				return __itemID__;
			}
			set {
				__itemID__ = value;
			}
		}
		public string castleName {
			get {
				return __castleName__;
			}
			set {
				__castleName__ = value;
			}
		}
		public int winTimes {
			get {
				return __winTimes__;
			}
			set {
				__winTimes__ = value;
			}
		}
        /// <summary>
        /// Written with String rather than string like the key accessors in the other DTOs; the
        /// type is the same.
        /// </summary>
        public String key
        {
            get
            {
                return __key__;
            }

            set
            {
                __key__ = value;
            }
        }
		/// <summary>
		/// The stored list is returned by reference, so edits through the getter's result show up
		/// in this DTO, and setting a new list replaces the old one.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			get {
				return ___resourcesAlterList__;
			}
			set {
				___resourcesAlterList__ = value;
			}
		}
		public List<FighterReceiveDTO> _fighterReceiveList {
			get {
				return ___fighterReceiveList__;
			}
			set {
				___fighterReceiveList__ = value;
			}
		}
		public List<GoodsAlterDTO> _goodsAlterList {
			get {
				return ___goodsAlterList__;
			}
			set {
				___goodsAlterList__ = value;
			}
		}
		public List<MissionAlterDTO> _missionAlterList {
			get {
				return ___missionAlterList__;
			}
			set {
				___missionAlterList__ = value;
			}
		}
		public VipDTO _vipAlter {
			get {
				return ___vipAlter__;
			}
			set {
				___vipAlter__ = value;
			}
		}
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get {
				return ___campaignLevelsAlterList__;
			}
			set {
				___campaignLevelsAlterList__ = value;
			}
		}
		public CampaignChapterDTO _campaignChapterAlter {
			get {
				return ___campaignChapterAlter__;
			}
			set {
				___campaignChapterAlter__ = value;
			}
		}
		public AwardListDTO _campaignGodAward {
			get {
				return ___campaignGodAward__;
			}
			set {
				___campaignGodAward__ = value;
			}
		}
		public List<ShopStateDTO> _shopStateAlterList {
			get {
				return ___shopStateAlterList__;
			}
			set {
				___shopStateAlterList__ = value;
			}
		}
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get {
				return ___expeditionChallangeLevels__;
			}
			set {
				___expeditionChallangeLevels__ = value;
			}
		}
		public TotemSecretDTO _totemSecretUpdate {
			get {
				return ___totemSecretUpdate__;
			}
			set {
				___totemSecretUpdate__ = value;
			}
		}
		public List<FighterReceiveExpDTO> _receiveExps {
			get {
				return ___receiveExps__;
			}
			set {
				___receiveExps__ = value;
			}
		}
		public ColosseoRankAlertDTO _colosseoRankAlter {
			get {
				return ___colosseoRankAlter__;
			}
			set {
				___colosseoRankAlter__ = value;
			}
		}
		public NewMailDTO _newMail {
			get {
				return ___newMail__;
			}
			set {
				___newMail__ = value;
			}
		}
		public List<TrialDTO> _trialAlterList {
			get {
				return ___trialAlterList__;
			}
			set {
				___trialAlterList__ = value;
			}
		}
		public List<int> _openFuncSysList {
			get {
				return ___openFuncSysList__;
			}
			set {
				___openFuncSysList__ = value;
			}
		}
		public List<int> _shopAlterList {
			get {
				return ___shopAlterList__;
			}
			set {
				___shopAlterList__ = value;
			}
		}
		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get {
				return ___fightStatusChangeList__;
			}
			set {
				___fightStatusChangeList__ = value;
			}
		}
		public TeamInfoDTO _expeditionTeamStatusAlter {
			get {
				return ___expeditionTeamStatusAlter__;
			}
			set {
				___expeditionTeamStatusAlter__ = value;
			}
		}
		public GameDTO _game {
			get {
				return ___game__;
			}
			set {
				___game__ = value;
			}
		}
		public List<PayPlanDTO> _payPlanAlterList {
			get {
				return ___payPlanAlterList__;
			}
			set {
				___payPlanAlterList__ = value;
			}
		}
		/// <summary>
		/// The castle, the war info and the other single nested objects follow the same rule as the
		/// lists: the getter returns the stored reference, which may be null.
		/// </summary>
		public UnionCastleDTO _castle {
			get {
				return ___castle__;
			}
			set {
				___castle__ = value;
			}
		}
		public UnionWarInfoDTO _unionWarInfo {
			get {
				return ___unionWarInfo__;
			}
			set {
				___unionWarInfo__ = value;
			}
		}
		
		/// <summary>
		/// Returns the same literal as the class's ProtoExContract attribute, so the class reports
		/// one ID whether it is read from the attribute or from this property.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10530412;
			}
		}
	}
}
