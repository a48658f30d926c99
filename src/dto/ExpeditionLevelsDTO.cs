/*
 * Holds one expedition level record followed by a shared block of optional change payloads, all as
 * public fields marked with ProtoExField tags. Each tagged field has a matching property that only
 * reads or writes it, so the field and the property always share the same storage. The record's
 * own fields use small tags, and the change block starts at 100000 and rises in hundreds, which
 * keeps the two ranges apart. The DTO_ID override returns the same number given to
 * ProtoExContract.
 */
using System.Collections.Generic;

using bralania.core;

namespace dto
{
	/// <summary>
	/// The contract number here and the value returned by DTO_ID are the same literal; changing one
	/// without the other makes them disagree.
	/// </summary>
	[ProtoExContract(10710200)]
public class ExpeditionLevelsDTO : DTO, WithAlterDTO{ 

		#region Start Mark 
		#endregion End Mark 
	/// <summary>
	/// Tag 1 holds a long, so values past the int range fit; like every numeric field here it reads
	/// 0 until set.
	/// </summary>
	[ProtoExField(1)]
	public long __ID__;
	public long ID {
	get { return __ID__;} 
	set { __ID__ = value;}
	}

	[ProtoExField(2)]
	public int __itemID__;
	public int itemID {
	get { return __itemID__;} 
	set { __itemID__ = value;}
	}

	/// <summary>
	/// node and state are plain ints with no range check, and an unset value reads as 0, which
	/// cannot be told apart from an explicit 0.
	/// </summary>
	[ProtoExField(3)]
	public int __node__;
	public int node {
	get { return __node__;} 
	set { __node__ = value;}
	}

	[ProtoExField(4)]
	public int __state__;
	public int state {
	get { return __state__;} 
	set { __state__ = value;}
	}

	/// <summary>
	/// guard and award are references that start null, so a reader must check them before use; the
	/// tags jump from 4 to 11 here. guard has the same TeamInfoDTO type as
	/// _expeditionTeamStatusAlter but its own tag.
	/// </summary>
	[ProtoExField(11)]
	public TeamInfoDTO __guard__;
	public TeamInfoDTO guard {
	get { return __guard__;} 
	set { __guard__ = value;}
	}

	[ProtoExField(12)]
	public AwardListDTO __award__;
	public AwardListDTO award {
	get { return __award__;} 
	set { __award__ = value;}
	}

		#region Start Mark 
		#endregion  End Mark 
		
		#region Start Mark 
		
		/// <summary>
		/// From here on every field is an optional change payload that starts null and stays null
		/// unless set, so a consumer should read null as no change of that kind. Setters keep the
		/// given list reference rather than a copy, so later edits to that list show through this
		/// object.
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

/// <summary>
/// _shopStateAlterList carries ShopStateDTO objects, while _shopAlterList further down carries bare
/// int values under a separate tag.
/// </summary>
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

[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		public List<FightStatusChangeDTO> _fightStatusChangeList {
		        get {return ___fightStatusChangeList__;} 
				set {___fightStatusChangeList__ = value;}
		}

/// <summary>
/// This field has the same TeamInfoDTO type as guard but sits under tag 101900, so the two hold
/// independent values.
/// </summary>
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

[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		public UnionWarInfoDTO _unionWarInfo {
		        get {return ___unionWarInfo__;} 
				set {___unionWarInfo__ = value;}
		}

		#endregion End mark 


 
/// <summary>
/// Returns the constant 10710200, which matches the ProtoExContract argument above; it reads no
/// state.
/// </summary>
public override int DTO_ID{ 
		get {
			return 10710200;
		}
}
}
}
