/*
 * Holds one battler's data as a flat record for ProtoEx serialization: identity and level, a block
 * of integer combat stats, and skill and drop lists. After these comes a fixed block of alter
 * fields, and the other DTOs in this namespace repeat that block with the same tags and types.
 * Each public field carries a ProtoExField tag and is mirrored by a property that only reads or
 * writes it, so the field view and the property view never differ. There is no logic or validation
 * here. The constructor leaves the ints at 0 and every string, list and object at null until
 * something assigns them.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// The number given to ProtoExContract is the same one DTO_ID returns at the end of the class,
	/// and the two are kept equal here.
	/// </summary>
	[ProtoExContract(10230300)]
	public class BattlerDTO : DTO,WithAlterDTO {
		/// <summary>
		/// Each value is identified by its ProtoExField tag, not by its name or its place in the
		/// class. Tags within this class are distinct, and the numbering jumps from 6 to 10 and
		/// from 41 to 50. Giving an existing tag to another field would make two fields claim the
		/// same number.
		/// </summary>
		[ProtoExField(1)]
		public int __battlerID__;
		[ProtoExField(2)]
		public int __itemID__;
		[ProtoExField(3)]
		public int __fighterType__;
		[ProtoExField(4)]
		public int __level__;
		[ProtoExField(5)]
		public int __index__;
		/// <summary>
		/// __name__ is the only string among the battler's own fields, and it starts as null, not
		/// as an empty string.
		/// </summary>
		[ProtoExField(6)]
		public string __name__;
		/// <summary>
		/// Tags 10 to 41 hold plain int stats with no range checks. Negative values, or hp above
		/// maxHP, are stored exactly as given.
		/// </summary>
		[ProtoExField(10)]
		public int __hp__;
		[ProtoExField(11)]
		public int __maxHP__;
		[ProtoExField(12)]
		public int __mp__;
		[ProtoExField(13)]
		public int __maxMP__;
		[ProtoExField(14)]
		public int __attack__;
		[ProtoExField(15)]
		public int __phyDefend__;
		[ProtoExField(16)]
		public int __magDefend__;
		[ProtoExField(17)]
		public int __attackSpeed__;
		[ProtoExField(18)]
		public int __crit__;
		[ProtoExField(19)]
		public int __critDamage__;
		[ProtoExField(20)]
		public int __decrit__;
		[ProtoExField(21)]
		public int __hit__;
		[ProtoExField(22)]
		public int __avoid__;
		[ProtoExField(23)]
		public int __block__;
		[ProtoExField(24)]
		public int __strike__;
		[ProtoExField(25)]
		public int __cure__;
		[ProtoExField(26)]
		public int __beCure__;
		[ProtoExField(27)]
		public int __damageIncPct__;
		[ProtoExField(28)]
		public int __damageRedPct__;
		[ProtoExField(29)]
		public int __damageInc__;
		[ProtoExField(30)]
		public int __damageRed__;
		[ProtoExField(31)]
		public int __hpRevert__;
		[ProtoExField(32)]
		public int __mpRevert__;
		[ProtoExField(33)]
		public int __stab__;
		[ProtoExField(34)]
		public int __critDamagePct__;
		[ProtoExField(35)]
		public int __magDamIncPct__;
		[ProtoExField(36)]
		public int __phyDamRedPct__;
		[ProtoExField(37)]
		public int __magDamRedPct__;
		[ProtoExField(38)]
		public int __phyDamInc__;
		[ProtoExField(39)]
		public int __magDamInc__;
		[ProtoExField(40)]
		public int __phyDamRed__;
		[ProtoExField(41)]
		public int __magDamRed__;
		[ProtoExField(50)]
		public List<BattleSkillDTO> __skillList__;
		[ProtoExField(51)]
		public List<DropAwardDTO> __dropAwardList__;
		[ProtoExField(52)]
		public int __lowestHP__;
		[ProtoExField(53)]
		public int __phyDamIncPct__;
		[ProtoExField(54)]
		public List<int> __bloods__;
		[ProtoExField(55)]
		public int __mpRevertRound__;
		[ProtoExField(56)]
		public int __quality__;
		/// <summary>
		/// From tag 100000 the fields form the alter block. Tags step by 100 up to 102300, with
		/// 100600 not assigned, and the same names, types and tags appear in BattlerSettlementDTO
		/// and BoxAwardDTO.
		/// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		/// <summary>
		/// Some alter entries are single objects rather than lists, such as ___vipAlter__, and
		/// these hold null until assigned.
		/// </summary>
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
		/// <summary>
		/// ___openFuncSysList__ and ___shopAlterList__ carry bare ints, not DTOs.
		/// </summary>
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
		/// The constructor sets nothing, so every field keeps its language default: 0 for the ints
		/// and null for the string, the lists and the objects.
		/// </summary>
		public BattlerDTO () {
		}
		
		/// <summary>
		/// Each property below passes straight through to the field of the same name wrapped in
		/// double underscores. Neither getter nor setter does any checks, so a read after a write
		/// returns exactly what was written.
		/// </summary>
		public int battlerID {
			get {
				return this.__battlerID__;
			}
			set {
				this.__battlerID__ = value;
			}
		}
		
		public int itemID {
			get {
				return this.__itemID__;
			}
			set {
				this.__itemID__ = value;
			}
		}
		
		public int fighterType {
			get {
				return this.__fighterType__;
			}
			set {
				this.__fighterType__ = value;
			}
		}
		
		public int level {
			get {
				return this.__level__;
			}
			set {
				this.__level__ = value;
			}
		}
		
		public int index {
			get {
				return this.__index__;
			}
			set {
				this.__index__ = value;
			}
		}
		
		public string name {
			get {
				return this.__name__;
			}
			set {
				this.__name__ = value;
			}
		}
		
		public int hp {
			get {
				return this.__hp__;
			}
			set {
				this.__hp__ = value;
			}
		}
		
		public int maxHP {
			get {
				return this.__maxHP__;
			}
			set {
				this.__maxHP__ = value;
			}
		}
		
		public int mp {
			get {
				return this.__mp__;
			}
			set {
				this.__mp__ = value;
			}
		}
		
		public int maxMP {
			get {
				return this.__maxMP__;
			}
			set {
				this.__maxMP__ = value;
			}
		}
		
		public int attack {
			get {
				return this.__attack__;
			}
			set {
				this.__attack__ = value;
			}
		}
		
		public int phyDefend {
			get {
				return this.__phyDefend__;
			}
			set {
				this.__phyDefend__ = value;
			}
		}
		
		public int magDefend {
			get {
				return this.__magDefend__;
			}
			set {
				this.__magDefend__ = value;
			}
		}
		
		public int attackSpeed {
			get {
				return this.__attackSpeed__;
			}
			set {
				this.__attackSpeed__ = value;
			}
		}
		
		public int crit {
			get {
				return this.__crit__;
			}
			set {
				this.__crit__ = value;
			}
		}
		
		public int critDamage {
			get {
				return this.__critDamage__;
			}
			set {
				this.__critDamage__ = value;
			}
		}
		
		public int decrit {
			get {
				return this.__decrit__;
			}
			set {
				this.__decrit__ = value;
			}
		}
		
		public int hit {
			get {
				return this.__hit__;
			}
			set {
				this.__hit__ = value;
			}
		}
		
		public int avoid {
			get {
				return this.__avoid__;
			}
			set {
				this.__avoid__ = value;
			}
		}
		
		public int block {
			get {
				return this.__block__;
			}
			set {
				this.__block__ = value;
			}
		}
		
		public int strike {
			get {
				return this.__strike__;
			}
			set {
				this.__strike__ = value;
			}
		}
		
		public int cure {
			get {
				return this.__cure__;
			}
			set {
				this.__cure__ = value;
			}
		}
		
		public int beCure {
			get {
				return this.__beCure__;
			}
			set {
				this.__beCure__ = value;
			}
		}
		
		public int damageIncPct {
			get {
				return this.__damageIncPct__;
			}
			set {
				this.__damageIncPct__ = value;
			}
		}
		
		public int damageRedPct {
			get {
				return this.__damageRedPct__;
			}
			set {
				this.__damageRedPct__ = value;
			}
		}
		
		public int damageInc {
			get {
				return this.__damageInc__;
			}
			set {
				this.__damageInc__ = value;
			}
		}
		
		public int damageRed {
			get {
				return this.__damageRed__;
			}
			set {
				this.__damageRed__ = value;
			}
		}
		
		public int hpRevert {
			get {
				return this.__hpRevert__;
			}
			set {
				this.__hpRevert__ = value;
			}
		}
		
		public int mpRevert {
			get {
				return this.__mpRevert__;
			}
			set {
				this.__mpRevert__ = value;
			}
		}
		
		public int stab {
			get {
				return this.__stab__;
			}
			set {
				this.__stab__ = value;
			}
		}
		
		public int critDamagePct {
			get {
				return this.__critDamagePct__;
			}
			set {
				this.__critDamagePct__ = value;
			}
		}
		
		public int magDamIncPct {
			get {
				return this.__magDamIncPct__;
			}
			set {
				this.__magDamIncPct__ = value;
			}
		}
		
		public int phyDamRedPct {
			get {
				return this.__phyDamRedPct__;
			}
			set {
				this.__phyDamRedPct__ = value;
			}
		}
		
		public int magDamRedPct {
			get {
				return this.__magDamRedPct__;
			}
			set {
				this.__magDamRedPct__ = value;
			}
		}
		
		public int phyDamInc {
			get {
				return this.__phyDamInc__;
			}
			set {
				this.__phyDamInc__ = value;
			}
		}
		
		public int magDamInc {
			get {
				return this.__magDamInc__;
			}
			set {
				this.__magDamInc__ = value;
			}
		}
		
		public int phyDamRed {
			get {
				return this.__phyDamRed__;
			}
			set {
				this.__phyDamRed__ = value;
			}
		}
		
		public int magDamRed {
			get {
				return this.__magDamRed__;
			}
			set {
				this.__magDamRed__ = value;
			}
		}
		
		/// <summary>
		/// Returns the stored list, which may be null, so callers that iterate it need their own
		/// null check.
		/// </summary>
		public List<BattleSkillDTO> skillList {
			get {
				return this.__skillList__;
			}
			set {
				this.__skillList__ = value;
			}
		}
		
		public List<DropAwardDTO> dropAwardList {
			get {
				return this.__dropAwardList__;
			}
			set {
				this.__dropAwardList__ = value;
			}
		}
		
		public int lowestHP {
			get {
				return this.__lowestHP__;
			}
			set {
				this.__lowestHP__ = value;
			}
		}
		
		public int phyDamIncPct {
			get {
				return this.__phyDamIncPct__;
			}
			set {
				this.__phyDamIncPct__ = value;
			}
		}
		
		public List<int> bloods {
			get {
				return this.__bloods__;
			}
			set {
				this.__bloods__ = value;
			}
		}
		
		public int mpRevertRound {
			get {
				return this.__mpRevertRound__;
			}
			set {
				this.__mpRevertRound__ = value;
			}
		}
		
		public int quality {
			get {
				return this.__quality__;
			}
			set {
				this.__quality__ = value;
			}
		}
		
		/// <summary>
		/// Alter properties keep one leading underscore, so ___resourcesAlterList__ is exposed as
		/// _resourcesAlterList. This sets them apart from the battler's own properties.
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
		
		/// <summary>
		/// _unionWarInfo is the last alter property and matches tag 102300, the highest tag in the
		/// class.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo {
			get {
				return this.___unionWarInfo__;
			}
			set {
				this.___unionWarInfo__ = value;
			}
		}
		
		/// <summary>
		/// Returns the constant 10230300, the same number as the ProtoExContract attribute on the
		/// class. Changing one without the other leaves them out of step.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10230300;
			}
		}
		
	}
	
}
