/*
 * Defines a message object for a union text that carries several names, two long time values, two
 * int positions and a string key. It also carries a block of alteration fields that appears with
 * the same types, names and numbers in every WithAlterDTO class in this document. Each value lives
 * in a public field tagged with a ProtoExField number, and a property of a related name reads and
 * writes that field directly, with no checks or copying. DTO_ID returns the same number that the
 * ProtoExContract attribute is given, so the two have to stay equal. The constructor does nothing,
 * so every field keeps its language default until something assigns it.
 */
namespace dto {
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The contract number here is the constant DTO_ID returns. The class's own scalar fields take
	/// numbers 1 and 3 through 10, and number 2 is not assigned in this class.
	/// </summary>
	[bralania.core.ProtoExContract(10530404)]
	public class TextUnionDTO : DTO, WithAlterDTO {
		[bralania.core.ProtoExField(1)]
		public String __unionName__;
		[bralania.core.ProtoExField(3)]
		public long __kickTime__;
		[bralania.core.ProtoExField(4)]
		public long __dismissTime__;
		[bralania.core.ProtoExField(5)]
		public String __playerName__;
		[bralania.core.ProtoExField(6)]
		public int __playerPosition__;
		[bralania.core.ProtoExField(7)]
		public String __kickedName__;
		[bralania.core.ProtoExField(8)]
		public String __chairmanName__;
		[bralania.core.ProtoExField(9)]
		public String __oldChairmanName__;
		[bralania.core.ProtoExField(10)]
		public int __oldPosition__;
		/// <summary>
		/// The key field is tagged 200000, which is above the whole alteration block even though it
		/// is declared before it. Its position in the source does not follow its number.
		/// </summary>
		[bralania.core.ProtoExField(200000)]
		public String __key__;
		/// <summary>
		/// From here to the last field runs the alteration block. Its numbers start at 100000 and
		/// rise in steps of 100, and 100600 is not assigned. The same type, name and number appear
		/// in each WithAlterDTO class shown, so a new shared entry needs a number that is free in
		/// all of them.
		/// </summary>
		[bralania.core.ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		[bralania.core.ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		[bralania.core.ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		[bralania.core.ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		[bralania.core.ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		[bralania.core.ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		[bralania.core.ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		[bralania.core.ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		[bralania.core.ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		[bralania.core.ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		[bralania.core.ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		[bralania.core.ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		[bralania.core.ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		[bralania.core.ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		[bralania.core.ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		[bralania.core.ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		[bralania.core.ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		[bralania.core.ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		[bralania.core.ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		[bralania.core.ProtoExField(102000)]
		public GameDTO ___game__;
		[bralania.core.ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		[bralania.core.ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		[bralania.core.ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;

		/// <summary>
		/// The empty constructor leaves every string, list and object null and every number zero.
		/// For example, a fresh instance reports kickTime 0 and _resourcesAlterList null, so
		/// readers must test for null before iterating.
		/// </summary>
		public TextUnionDTO() {
		}
		/// <summary>
		/// Every property below is a pass-through. A plain name x maps to field __x__, and a name
		/// _x maps to field ___x__. Writing the field and writing the property therefore have the
		/// same effect.
		/// </summary>
		public String unionName {
			get {
				return this.__unionName__;
			}
			set {
				this.__unionName__ = value;
			}
		}
		public long kickTime {
			get {
				return this.__kickTime__;
			}
			set {
				this.__kickTime__ = value;
			}
		}
		public long dismissTime {
			get {
				return this.__dismissTime__;
			}
			set {
				this.__dismissTime__ = value;
			}
		}
		public String playerName {
			get {
				return this.__playerName__;
			}
			set {
				this.__playerName__ = value;
			}
		}
		public int playerPosition {
			get {
				return this.__playerPosition__;
			}
			set {
				this.__playerPosition__ = value;
			}
		}
		public String kickedName {
			get {
				return this.__kickedName__;
			}
			set {
				this.__kickedName__ = value;
			}
		}
		public String chairmanName {
			get {
				return this.__chairmanName__;
			}
			set {
				this.__chairmanName__ = value;
			}
		}
		public String oldChairmanName {
			get {
				return this.__oldChairmanName__;
			}
			set {
				this.__oldChairmanName__ = value;
			}
		}
		public int oldPosition {
			get {
				return this.__oldPosition__;
			}
			set {
				this.__oldPosition__ = value;
			}
		}
		public String key {
			get {
				return this.__key__;
			}
			set {
				this.__key__ = value;
			}
		}
		/// <summary>
		/// The getter hands back the stored list itself, not a copy. Adding to or clearing the
		/// returned list changes this object, and assigning null removes the list entirely.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			get {
				return this.___resourcesAlterList__;
			}
			set {
				this.___resourcesAlterList__ = value;
			}
		}
		public List<FighterReceiveDTO> _fighterReceiveList {
			get {
				return this.___fighterReceiveList__;
			}
			set {
				this.___fighterReceiveList__ = value;
			}
		}
		public List<GoodsAlterDTO> _goodsAlterList {
			get {
				return this.___goodsAlterList__;
			}
			set {
				this.___goodsAlterList__ = value;
			}
		}
		public List<MissionAlterDTO> _missionAlterList {
			get {
				return this.___missionAlterList__;
			}
			set {
				this.___missionAlterList__ = value;
			}
		}
		public VipDTO _vipAlter {
			get {
				return this.___vipAlter__;
			}
			set {
				this.___vipAlter__ = value;
			}
		}
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get {
				return this.___campaignLevelsAlterList__;
			}
			set {
				this.___campaignLevelsAlterList__ = value;
			}
		}
		public CampaignChapterDTO _campaignChapterAlter {
			get {
				return this.___campaignChapterAlter__;
			}
			set {
				this.___campaignChapterAlter__ = value;
			}
		}
		public AwardListDTO _campaignGodAward {
			get {
				return this.___campaignGodAward__;
			}
			set {
				this.___campaignGodAward__ = value;
			}
		}
		public List<ShopStateDTO> _shopStateAlterList {
			get {
				return this.___shopStateAlterList__;
			}
			set {
				this.___shopStateAlterList__ = value;
			}
		}
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get {
				return this.___expeditionChallangeLevels__;
			}
			set {
				this.___expeditionChallangeLevels__ = value;
			}
		}
		public TotemSecretDTO _totemSecretUpdate {
			get {
				return this.___totemSecretUpdate__;
			}
			set {
				this.___totemSecretUpdate__ = value;
			}
		}
		public List<FighterReceiveExpDTO> _receiveExps {
			get {
				return this.___receiveExps__;
			}
			set {
				this.___receiveExps__ = value;
			}
		}
		public ColosseoRankAlertDTO _colosseoRankAlter {
			get {
				return this.___colosseoRankAlter__;
			}
			set {
				this.___colosseoRankAlter__ = value;
			}
		}
		public NewMailDTO _newMail {
			get {
				return this.___newMail__;
			}
			set {
				this.___newMail__ = value;
			}
		}
		public List<TrialDTO> _trialAlterList {
			get {
				return this.___trialAlterList__;
			}
			set {
				this.___trialAlterList__ = value;
			}
		}
		public List<int> _openFuncSysList {
			get {
				return this.___openFuncSysList__;
			}
			set {
				this.___openFuncSysList__ = value;
			}
		}
		public List<int> _shopAlterList {
			get {
				return this.___shopAlterList__;
			}
			set {
				this.___shopAlterList__ = value;
			}
		}
		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get {
				return this.___fightStatusChangeList__;
			}
			set {
				this.___fightStatusChangeList__ = value;
			}
		}
		public TeamInfoDTO _expeditionTeamStatusAlter {
			get {
				return this.___expeditionTeamStatusAlter__;
			}
			set {
				this.___expeditionTeamStatusAlter__ = value;
			}
		}
		public GameDTO _game {
			get {
				return this.___game__;
			}
			set {
				this.___game__ = value;
			}
		}
		public List<PayPlanDTO> _payPlanAlterList {
			get {
				return this.___payPlanAlterList__;
			}
			set {
				this.___payPlanAlterList__ = value;
			}
		}
		public UnionCastleDTO _castle {
			get {
				return this.___castle__;
			}
			set {
				this.___castle__ = value;
			}
		}
		public UnionWarInfoDTO _unionWarInfo {
			get {
				return this.___unionWarInfo__;
			}
			set {
				this.___unionWarInfo__ = value;
			}
		}
		/// <summary>
		/// Returns a constant equal to the ProtoExContract number on the class. Nothing in the code
		/// links the two, so a change to one must be made to the other by hand.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10530404;
			}
		}
	}
}
