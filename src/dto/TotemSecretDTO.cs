/*
 * Defines a message object holding one long value, spaceTime, plus the shared alteration block.
 * The class is also the declared type of the ___totemSecretUpdate__ entry inside that same block,
 * so an instance can contain another instance of its own class. Properties give direct read and
 * write access to each public field. DTO_ID returns 10610100, matching the contract attribute.
 */
namespace dto {
	using System.Collections.Generic;

	/// <summary>
	/// The contract number equals the DTO_ID constant. The only field of the class's own is tagged
	/// 2, and number 1 is not assigned here.
	/// </summary>
	[bralania.core.ProtoExContract(10610100)]
	public class TotemSecretDTO : DTO, WithAlterDTO {
		/// <summary>
		/// A long that starts at 0 after construction. The code attaches no unit or range to it.
		/// </summary>
		[bralania.core.ProtoExField(2)]
		public long __spaceTime__;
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
		/// <summary>
		/// This field is typed as the class itself, so one instance can nest another, which can
		/// nest a further one. The chain ends where the field is null, as it is after construction.
		/// Code that walks the chain depends on that null end, and an instance assigned to its own
		/// field would loop back to itself.
		/// </summary>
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
		/// Leaves spaceTime at 0 and every alteration entry null, including the nested instance of
		/// this class.
		/// </summary>
		public TotemSecretDTO() {
		}
		/// <summary>
		/// Each property reads or writes its backing field with no checks. A property named x or _x
		/// is backed by __x__ or ___x__.
		/// </summary>
		public long spaceTime {
			get {
				return this.__spaceTime__;
			}
			set {
				this.__spaceTime__ = value;
			}
		}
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
		/// <summary>
		/// The setter accepts any instance of this class, including the object it is called on. It
		/// stores the reference as given.
		/// </summary>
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
		/// Returns 10610100, the same number as the ProtoExContract attribute on the class.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10610100;
			}
		}
	}
}
