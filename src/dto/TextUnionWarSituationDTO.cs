/*
 * Defines a message object for a union war situation text, holding a chairman name, a winning
 * union name, a losing union name and a string key. It also carries the alteration block that the
 * other WithAlterDTO classes here carry. Each value sits in a public field tagged with a
 * ProtoExField number, and a property reads or writes that field without validation. DTO_ID
 * returns 10530413, the same number as the contract attribute on the class.
 */
namespace dto {
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The class's own fields use numbers 1, 2 and 3 with no gap, while the union text class leaves
	/// 2 unassigned. The contract number must stay equal to the DTO_ID constant at the end of the
	/// class.
	/// </summary>
	[bralania.core.ProtoExContract(10530413)]
	public class TextUnionWarSituationDTO : DTO, WithAlterDTO {
		[bralania.core.ProtoExField(1)]
		public String __chairmanName__;
		[bralania.core.ProtoExField(2)]
		public String __winUnionName__;
		[bralania.core.ProtoExField(3)]
		public String __loseUnionName__;
		/// <summary>
		/// The key uses 200000 here as well, the same number the union text class gives its key
		/// field.
		/// </summary>
		[bralania.core.ProtoExField(200000)]
		public String __key__;
		/// <summary>
		/// This starts the alteration block, which is identical to the block in the other classes:
		/// numbers 100000 to 102300 in steps of 100. Adding or renumbering an entry here without
		/// doing the same elsewhere would make the classes differ.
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
		/// <summary>
		/// Number 100600 is skipped between the campaign levels list and this entry, in this class
		/// as in the others.
		/// </summary>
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
		/// Nothing is initialised, so the three names and the key start null and so does every
		/// alteration entry.
		/// </summary>
		public TextUnionWarSituationDTO() {
		}
		/// <summary>
		/// Each property reads or writes its backing field directly. A property named x or _x is
		/// backed by __x__ or ___x__ respectively.
		/// </summary>
		public String chairmanName {
			get {
				return this.__chairmanName__;
			}
			set {
				this.__chairmanName__ = value;
			}
		}
		public String winUnionName {
			get {
				return this.__winUnionName__;
			}
			set {
				this.__winUnionName__ = value;
			}
		}
		public String loseUnionName {
			get {
				return this.__loseUnionName__;
			}
			set {
				this.__loseUnionName__ = value;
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
		/// The list is returned by reference, so changes made through the returned list are seen by
		/// everyone who holds this object.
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
		/// Returns 10530413, the value also given to the ProtoExContract attribute on this class.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10530413;
			}
		}
	}
}
