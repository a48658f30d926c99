/*
 * Pairs an item id, a FightStatusDTO and a formation id, followed by the shared block of optional
 * change payloads. Each field is public and tagged, with a property that only reads or writes it.
 * The block includes a list of FightStatusChangeDTO, so one instance can carry further instances
 * of its own type, each with its own block. DTO_ID returns the constant also given to
 * ProtoExContract.
 */
using System.Collections.Generic;

using bralania.core;

namespace dto
{
	/// <summary>
	/// 10131300 is repeated in DTO_ID; keep both in step.
	/// </summary>
	[ProtoExContract(10131300)]
public class FightStatusChangeDTO : DTO, WithAlterDTO{ 

		#region Start Mark 
		#endregion End Mark 
	/// <summary>
	/// itemID is an int here while formationID below is a long; both read 0 when not set.
	/// </summary>
	[ProtoExField(1)]
	public int __itemID__;
	public int itemID {
	get { return __itemID__;} 
	set { __itemID__ = value;}
	}

	/// <summary>
	/// status is a reference that starts null, so a reader must check it before use.
	/// </summary>
	[ProtoExField(2)]
	public FightStatusDTO __status__;
	public FightStatusDTO status {
	get { return __status__;} 
	set { __status__ = value;}
	}

	/// <summary>
	/// formationID uses tag 3 and a long type, so ids above the int range fit.
	/// </summary>
	[ProtoExField(3)]
	public long __formationID__;
	public long formationID {
	get { return __formationID__;} 
	set { __formationID__ = value;}
	}

		#region Start Mark 
		#endregion  End Mark 
		
		#region Start Mark 
		
		/// <summary>
		/// In this shared change block, all fields begin null and setters store the given reference
		/// unchanged, so null means no change of that kind was attached.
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

/// <summary>
/// Single objects and lists are mixed in this block: _vipAlter holds one VipDTO, while the Alter
/// lists hold any number of entries.
/// </summary>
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
/// This list holds the same type as its owner. Walking it recursively reaches each nested
/// instance's own _fightStatusChangeList, and a list that contains its own owner would make such a
/// walk loop without end.
/// </summary>
[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		public List<FightStatusChangeDTO> _fightStatusChangeList {
		        get {return ___fightStatusChangeList__;} 
				set {___fightStatusChangeList__ = value;}
		}

/// <summary>
/// Holds a TeamInfoDTO under tag 101900, separate from status above.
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

/// <summary>
/// This is the last field of the block at tag 102300; the tags rise in hundreds from 100000.
/// </summary>
[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		public UnionWarInfoDTO _unionWarInfo {
		        get {return ___unionWarInfo__;} 
				set {___unionWarInfo__ = value;}
		}

		#endregion End mark 


 
/// <summary>
/// Returns the fixed 10131300 that matches the contract attribute; it reads no state.
/// </summary>
public override int DTO_ID{ 
		get {
			return 10131300;
		}
}
}
}
