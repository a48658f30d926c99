/*
 * Holds a fighter's combat attributes as plain int fields, followed by the same shared block of
 * optional change payloads used by the other DTOs here. Each attribute is a public field tagged
 * from 11 through 44 and has a pass-through property. The class itself does no arithmetic,
 * clamping or validation. The change block is tagged from 100000 upward, and each of its entries
 * starts null. DTO_ID returns the same constant given to ProtoExContract.
 */
using System.Collections.Generic;

using bralania.core;

namespace dto
{
	/// <summary>
	/// 10000800 appears here and again in DTO_ID; the two literals must be kept equal.
	/// </summary>
	[ProtoExContract(10000800)]
public class FightAbilitysDTO : DTO, WithAlterDTO{ 

		#region Start Mark 
		#endregion End Mark 
	/// <summary>
	/// Attribute tags start at 11 rather than 1. A new attribute needs a tag not already used in
	/// this class and below 100000, so that it stays clear of the change block.
	/// </summary>
	[ProtoExField(11)]
	public int __maxHP__;
	public int maxHP {
	get { return __maxHP__;} 
	set { __maxHP__ = value;}
	}

	/// <summary>
	/// mp and maxMP are stored separately, and nothing here keeps mp within maxMP; the same holds
	/// for hp and maxHP.
	/// </summary>
	[ProtoExField(12)]
	public int __mp__;
	public int mp {
	get { return __mp__;} 
	set { __mp__ = value;}
	}

	[ProtoExField(13)]
	public int __maxMP__;
	public int maxMP {
	get { return __maxMP__;} 
	set { __maxMP__ = value;}
	}

	/// <summary>
	/// attack, both defences and attackSpeed are raw ints, and an unset stat reads as 0.
	/// </summary>
	[ProtoExField(14)]
	public int __attack__;
	public int attack {
	get { return __attack__;} 
	set { __attack__ = value;}
	}

	[ProtoExField(15)]
	public int __phyDefend__;
	public int phyDefend {
	get { return __phyDefend__;} 
	set { __phyDefend__ = value;}
	}

	[ProtoExField(16)]
	public int __magDefend__;
	public int magDefend {
	get { return __magDefend__;} 
	set { __magDefend__ = value;}
	}

	[ProtoExField(17)]
	public int __attackSpeed__;
	public int attackSpeed {
	get { return __attackSpeed__;} 
	set { __attackSpeed__ = value;}
	}

	/// <summary>
	/// crit, critDamage and critDamagePct are three independent fields; this class does not derive
	/// one from another.
	/// </summary>
	[ProtoExField(18)]
	public int __crit__;
	public int crit {
	get { return __crit__;} 
	set { __crit__ = value;}
	}

	[ProtoExField(19)]
	public int __critDamage__;
	public int critDamage {
	get { return __critDamage__;} 
	set { __critDamage__ = value;}
	}

	[ProtoExField(20)]
	public int __decrit__;
	public int decrit {
	get { return __decrit__;} 
	set { __decrit__ = value;}
	}

	/// <summary>
	/// hit, avoid, block and strike are separate stats with no link kept between them here.
	/// </summary>
	[ProtoExField(21)]
	public int __hit__;
	public int hit {
	get { return __hit__;} 
	set { __hit__ = value;}
	}

	[ProtoExField(22)]
	public int __avoid__;
	public int avoid {
	get { return __avoid__;} 
	set { __avoid__ = value;}
	}

	[ProtoExField(23)]
	public int __block__;
	public int block {
	get { return __block__;} 
	set { __block__ = value;}
	}

	[ProtoExField(24)]
	public int __strike__;
	public int strike {
	get { return __strike__;} 
	set { __strike__ = value;}
	}

	[ProtoExField(25)]
	public int __cure__;
	public int cure {
	get { return __cure__;} 
	set { __cure__ = value;}
	}

	[ProtoExField(26)]
	public int __beCure__;
	public int beCure {
	get { return __beCure__;} 
	set { __beCure__ = value;}
	}

	/// <summary>
	/// Fields ending in Pct or PCT are still ints, and no scaling is applied here, so a value of 15
	/// is stored and sent as exactly 15. Whatever unit it stands for is decided by the code that
	/// reads it.
	/// </summary>
	[ProtoExField(27)]
	public int __damageIncPct__;
	public int damageIncPct {
	get { return __damageIncPct__;} 
	set { __damageIncPct__ = value;}
	}

	[ProtoExField(28)]
	public int __damageRedPct__;
	public int damageRedPct {
	get { return __damageRedPct__;} 
	set { __damageRedPct__ = value;}
	}

	/// <summary>
	/// damageInc and damageRed sit beside the percentage fields damageIncPct and damageRedPct under
	/// their own tags, so a flat amount and a percentage can both be carried at once.
	/// </summary>
	[ProtoExField(29)]
	public int __damageInc__;
	public int damageInc {
	get { return __damageInc__;} 
	set { __damageInc__ = value;}
	}

	[ProtoExField(30)]
	public int __damageRed__;
	public int damageRed {
	get { return __damageRed__;} 
	set { __damageRed__ = value;}
	}

	[ProtoExField(31)]
	public int __hpRevert__;
	public int hpRevert {
	get { return __hpRevert__;} 
	set { __hpRevert__ = value;}
	}

	[ProtoExField(32)]
	public int __mpRevert__;
	public int mpRevert {
	get { return __mpRevert__;} 
	set { __mpRevert__ = value;}
	}

	[ProtoExField(33)]
	public int __stab__;
	public int stab {
	get { return __stab__;} 
	set { __stab__ = value;}
	}

	[ProtoExField(34)]
	public int __critDamagePct__;
	public int critDamagePct {
	get { return __critDamagePct__;} 
	set { __critDamagePct__ = value;}
	}

	/// <summary>
	/// The Growth fields here and at tags 40 to 42 are stored like the other stats, and nothing in
	/// this class applies them to the base values.
	/// </summary>
	[ProtoExField(35)]
	public int __magDefGrowth__;
	public int magDefGrowth {
	get { return __magDefGrowth__;} 
	set { __magDefGrowth__ = value;}
	}

	[ProtoExField(36)]
	public int __attackPct__;
	public int attackPct {
	get { return __attackPct__;} 
	set { __attackPct__ = value;}
	}

	[ProtoExField(37)]
	public int __phyDefPct__;
	public int phyDefPct {
	get { return __phyDefPct__;} 
	set { __phyDefPct__ = value;}
	}

	/// <summary>
	/// magDefPCT and maxHPPCT differ in casing from the other Pct names, and each property name
	/// follows its field name exactly, so callers must use this spelling.
	/// </summary>
	[ProtoExField(38)]
	public int __magDefPCT__;
	public int magDefPCT {
	get { return __magDefPCT__;} 
	set { __magDefPCT__ = value;}
	}

	[ProtoExField(39)]
	public int __maxHPPCT__;
	public int maxHPPCT {
	get { return __maxHPPCT__;} 
	set { __maxHPPCT__ = value;}
	}

	[ProtoExField(40)]
	public int __maxHPGrowth__;
	public int maxHPGrowth {
	get { return __maxHPGrowth__;} 
	set { __maxHPGrowth__ = value;}
	}

	[ProtoExField(41)]
	public int __attackGrowth__;
	public int attackGrowth {
	get { return __attackGrowth__;} 
	set { __attackGrowth__ = value;}
	}

	[ProtoExField(42)]
	public int __phyDefGrowth__;
	public int phyDefGrowth {
	get { return __phyDefGrowth__;} 
	set { __phyDefGrowth__ = value;}
	}

	/// <summary>
	/// hp is tagged 43 while maxHP is tagged 11. When reordering fields, keep each field's existing
	/// tag number, since the tag attached to the field is what the attribute records.
	/// </summary>
	[ProtoExField(43)]
	public int __hp__;
	public int hp {
	get { return __hp__;} 
	set { __hp__ = value;}
	}

	[ProtoExField(44)]
	public int __phyDamIncPct__;
	public int phyDamIncPct {
	get { return __phyDamIncPct__;} 
	set { __phyDamIncPct__ = value;}
	}

		#region Start Mark 
		#endregion  End Mark 
		
		#region Start Mark 
		
		/// <summary>
		/// In this shared change block, every field starts null, and a consumer should treat null
		/// as nothing to apply. Setters keep the caller's list reference rather than a copy.
		/// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		public List<ResourcesAlterDTO> _resourcesAlterList {
		        get {return ___resourcesAlterList__;} 
				set {___resourcesAlterList__ = value;}
		}

[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		public List<FighterReceiveDTO> _fighterReceiveList {
		        get {return ___fighterReceiveList__;} 
				set {___fighterReceiveList__ = value;}
		}

[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		public List<GoodsAlterDTO> _goodsAlterList {
		        get {return ___goodsAlterList__;} 
				set {___goodsAlterList__ = value;}
		}

[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		public List<MissionAlterDTO> _missionAlterList {
		        get {return ___missionAlterList__;} 
				set {___missionAlterList__ = value;}
		}

[ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		public VipDTO _vipAlter {
		        get {return ___vipAlter__;} 
				set {___vipAlter__ = value;}
		}

[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
		        get {return ___campaignLevelsAlterList__;} 
				set {___campaignLevelsAlterList__ = value;}
		}

[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		public CampaignChapterDTO _campaignChapterAlter {
		        get {return ___campaignChapterAlter__;} 
				set {___campaignChapterAlter__ = value;}
		}

[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		public AwardListDTO _campaignGodAward {
		        get {return ___campaignGodAward__;} 
				set {___campaignGodAward__ = value;}
		}

[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		public List<ShopStateDTO> _shopStateAlterList {
		        get {return ___shopStateAlterList__;} 
				set {___shopStateAlterList__ = value;}
		}

[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
		        get {return ___expeditionChallangeLevels__;} 
				set {___expeditionChallangeLevels__ = value;}
		}

[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		public TotemSecretDTO _totemSecretUpdate {
		        get {return ___totemSecretUpdate__;} 
				set {___totemSecretUpdate__ = value;}
		}

[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		public List<FighterReceiveExpDTO> _receiveExps {
		        get {return ___receiveExps__;} 
				set {___receiveExps__ = value;}
		}

[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		public ColosseoRankAlertDTO _colosseoRankAlter {
		        get {return ___colosseoRankAlter__;} 
				set {___colosseoRankAlter__ = value;}
		}

[ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		public NewMailDTO _newMail {
		        get {return ___newMail__;} 
				set {___newMail__ = value;}
		}

[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		public List<TrialDTO> _trialAlterList {
		        get {return ___trialAlterList__;} 
				set {___trialAlterList__ = value;}
		}

/// <summary>
/// _openFuncSysList and _shopAlterList hold bare ints, unlike the object lists around them.
/// </summary>
[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		public List<int> _openFuncSysList {
		        get {return ___openFuncSysList__;} 
				set {___openFuncSysList__ = value;}
		}

[ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		public List<int> _shopAlterList {
		        get {return ___shopAlterList__;} 
				set {___shopAlterList__ = value;}
		}

/// <summary>
/// _fightStatusChangeList holds FightStatusChangeDTO items, which carry this same change block
/// themselves, so payloads can nest.
/// </summary>
[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		public List<FightStatusChangeDTO> _fightStatusChangeList {
		        get {return ___fightStatusChangeList__;} 
				set {___fightStatusChangeList__ = value;}
		}

[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		public TeamInfoDTO _expeditionTeamStatusAlter {
		        get {return ___expeditionTeamStatusAlter__;} 
				set {___expeditionTeamStatusAlter__ = value;}
		}

[ProtoExField(102000)]
		public GameDTO ___game__;
		public GameDTO _game {
		        get {return ___game__;} 
				set {___game__ = value;}
		}

[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		public List<PayPlanDTO> _payPlanAlterList {
		        get {return ___payPlanAlterList__;} 
				set {___payPlanAlterList__ = value;}
		}

[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		public UnionCastleDTO _castle {
		        get {return ___castle__;} 
				set {___castle__ = value;}
		}

/// <summary>
/// This is the highest tag in the block. A new change field would take an unused tag such as 102400
/// to follow the hundred-step pattern.
/// </summary>
[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		public UnionWarInfoDTO _unionWarInfo {
		        get {return ___unionWarInfo__;} 
				set {___unionWarInfo__ = value;}
		}

		#endregion End mark 


 
/// <summary>
/// Returns the fixed 10000800, the same value as the contract attribute; it reads no state.
/// </summary>
public override int DTO_ID{ 
		get {
			return 10000800;
		}
}
}
}
