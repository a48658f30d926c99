/*
 * Defines a serializable message that carries a player's ID and name, a key string, and a block of
 * optional change objects and lists. The class's own data uses low field tags (1 and 2). The key
 * uses tag 200000. The change block uses tags from 100000 to 102300, and the same tags appear in
 * the other Text DTOs of this document. Every property is a plain get/set over a public field, so
 * reading or writing either one touches the same storage. DTO_ID reports the same number the class
 * attribute declares.
 */
using System;
using System.Collections.Generic;
using bralania.core;
namespace dto{
	/// <summary>
	/// This contract number is repeated as the literal returned by DTO_ID at the end of the class,
	/// so changing one without the other leaves the two identifiers disagreeing.
	/// </summary>
	[ProtoExContract(10530401)]

	public class TextPlayerDTO : DTO,WithAlterDTO {
		/// <summary>
		/// Tags 1 and 2 belong only to this class's own data; the shared change block starts at
		/// 100000, so new own fields can take small tags without colliding with it.
		/// </summary>
		[ProtoExField(1)]
		public long __playerID__;
		[ProtoExField(2)]
		public string __playerName__;
	    /// <summary>
	    /// The key sits at tag 200000, above the whole change block, so growing that block upward
	    /// to 102300 and beyond still leaves room below it.
	    /// </summary>
	    [ProtoExField(200000)]
	    public String __key__;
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
		/// The constructor sets nothing: after it runs, playerID is 0 and every string, list and
		/// nested DTO is null.
		/// </summary>
		public TextPlayerDTO(){}
		
		/// <summary>
		/// The getter and setter pass the value straight through with no validation, so a negative
		/// or zero ID is stored as given.
		/// </summary>
		public long playerID {
			get {
				return __playerID__;
			}
			set {
				__playerID__ = value;
			}
		}
		public String playerName {
			get {
				return __playerName__;
			}
			set {
				__playerName__ = value;
			}
		}
        /// <summary>
        /// Unlike the other accessors this one is declared with String rather than string, which is
        /// the same type, so it behaves identically.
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
		/// The getter hands back the stored list itself, not a copy, so adding to the returned list
		/// changes this DTO's contents directly.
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
		/// Returns the same number as the ProtoExContract attribute on the class; both must be
		/// edited together if the message ID ever changes.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10530401;
			}
		}
	}
}
