/*
 * Wraps a list of TreasureBoxDTO records as its only own field, at number 1, beside the same
 * twenty-three alteration fields at 100000 to 102300 that TreasureBoxDTO carries. The boxList
 * property reads and writes that field directly: an unset list is null, and a set list is the very
 * reference the caller passed in. Each TreasureBoxDTO in the list has its own alteration fields,
 * so alterations can sit on the wrapper, on each box, or on both. Nothing here merges or compares
 * them. DTO_ID returns 10400200, the value on the class attribute.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto {
	[bralania.core.ProtoExContract(10400200)]
	public class TreasureBoxListDTO : DTO,WithAlterDTO {
		#region 属性
		/// <summary>
		/// __boxList__ starts as null. An empty list and a null list are different values, and
		/// nothing in this class turns one into the other.
		/// </summary>
		[bralania.core.ProtoExField(1)]
		public System.Collections.Generic.List<TreasureBoxDTO> __boxList__;
		#endregion
		
		#region 关联属性
		/// <summary>
		/// The alteration fields use numbers from 100000 upward in steps of 100, with 100600
		/// unassigned. They match TreasureBoxDTO field for field, so a box and the list that
		/// contains it carry alterations under identical numbers.
		/// </summary>
		[bralania.core.ProtoExField(100000)]
		public  System.Collections.Generic.List<ResourcesAlterDTO> ___resourcesAlterList__;
		
		[bralania.core.ProtoExField(100100)]
		public  System.Collections.Generic.List<FighterReceiveDTO> ___fighterReceiveList__;
		
		[bralania.core.ProtoExField(100200)]
		public  System.Collections.Generic.List<GoodsAlterDTO> ___goodsAlterList__;
		
		[bralania.core.ProtoExField(100300)]
		public  System.Collections.Generic.List<MissionAlterDTO> ___missionAlterList__;
		
		[bralania.core.ProtoExField(100400)]
		public  VipDTO ___vipAlter__;
		
		[bralania.core.ProtoExField(100500)]
		public  System.Collections.Generic.List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		
		[bralania.core.ProtoExField(100700)]
		public  CampaignChapterDTO ___campaignChapterAlter__;
		
		[bralania.core.ProtoExField(100800)]
		public  AwardListDTO ___campaignGodAward__;
		
		[bralania.core.ProtoExField(100900)]
		public  System.Collections.Generic.List<ShopStateDTO> ___shopStateAlterList__;
		
		[bralania.core.ProtoExField(101000)]
		public  System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		
		[bralania.core.ProtoExField(101100)]
		public  TotemSecretDTO ___totemSecretUpdate__;
		
		[bralania.core.ProtoExField(101200)]
		public  System.Collections.Generic.List<FighterReceiveExpDTO> ___receiveExps__;
		
		[bralania.core.ProtoExField(101300)]
		public  ColosseoRankAlertDTO ___colosseoRankAlter__;
		
		[bralania.core.ProtoExField(101400)]
		public  NewMailDTO ___newMail__;
		
		[bralania.core.ProtoExField(101500)]
		public  System.Collections.Generic.List<TrialDTO> ___trialAlterList__;
		
		/// <summary>
		/// These two lists hold int values rather than DTOs. They are the only such lists in the
		/// block.
		/// </summary>
		[bralania.core.ProtoExField(101600)]
		public  System.Collections.Generic.List<int> ___openFuncSysList__;
		
		[bralania.core.ProtoExField(101700)]
		public  System.Collections.Generic.List<int> ___shopAlterList__;
		
		[bralania.core.ProtoExField(101800)]
		public  System.Collections.Generic.List<FightStatusChangeDTO> ___fightStatusChangeList__;
		
		[bralania.core.ProtoExField(101900)]
		public  TeamInfoDTO ___expeditionTeamStatusAlter__;
		
		[bralania.core.ProtoExField(102000)]
		public  GameDTO ___game__;
		
		[bralania.core.ProtoExField(102100)]
		public  System.Collections.Generic.List<PayPlanDTO> ___payPlanAlterList__;
		
		[bralania.core.ProtoExField(102200)]
		public  UnionCastleDTO ___castle__;
		
		[bralania.core.ProtoExField(102300)]
		public  UnionWarInfoDTO ___unionWarInfo__;
		#endregion

		#region 属性访问器
		/// <summary>
		/// boxList returns the stored list itself, so adding a TreasureBoxDTO through the getter
		/// changes this object. Assigning a new list only replaces the reference, and the old list
		/// is left as it was for anyone else still holding it.
		/// </summary>
		public  System.Collections.Generic.List<TreasureBoxDTO> boxList {
			get{return __boxList__;}
			set{__boxList__ = value;}
		}
		#endregion
		
		
		#region 关联属性访问器
		/// <summary>
		/// These are pass-through accessors with no null check. Reading _resourcesAlterList before
		/// it has been set gives null, so iterating over it needs a guard.
		/// </summary>
		public   System.Collections.Generic.List<ResourcesAlterDTO> _resourcesAlterList {
			get {return ___resourcesAlterList__;}
			set {___resourcesAlterList__=value;}
		}
		
		public   System.Collections.Generic.List<FighterReceiveDTO> _fighterReceiveList {
			get {return ___fighterReceiveList__;}
			set {___fighterReceiveList__=value;}
		}
		
		public   System.Collections.Generic.List<GoodsAlterDTO> _goodsAlterList {
			get {return ___goodsAlterList__;}
			set {___goodsAlterList__=value;}
		}
		
		public   System.Collections.Generic.List<MissionAlterDTO> _missionAlterList {
			get {return ___missionAlterList__;}
			set {___missionAlterList__=value;}
		}
		
		public   VipDTO _vipAlter {
			get {return ___vipAlter__;}
			set {___vipAlter__=value;}
		}
		
		public   System.Collections.Generic.List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get {return ___campaignLevelsAlterList__;}
			set {___campaignLevelsAlterList__=value;}
		}
		
		public   CampaignChapterDTO _campaignChapterAlter {
			get {return ___campaignChapterAlter__;}
			set {___campaignChapterAlter__=value;}
		}
		
		public   AwardListDTO _campaignGodAward {
			get {return ___campaignGodAward__;}
			set {___campaignGodAward__=value;}
		}
		
		public   System.Collections.Generic.List<ShopStateDTO> _shopStateAlterList {
			get {return ___shopStateAlterList__;}
			set {___shopStateAlterList__=value;}
		}
		
		public   System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get {return ___expeditionChallangeLevels__;}
			set {___expeditionChallangeLevels__=value;}
		}
		
		public   TotemSecretDTO _totemSecretUpdate {
			get {return ___totemSecretUpdate__;}
			set {___totemSecretUpdate__=value;}
		}
		
		public   System.Collections.Generic.List<FighterReceiveExpDTO> _receiveExps {
			get {return ___receiveExps__;}
			set {___receiveExps__=value;}
		}
		
		public   ColosseoRankAlertDTO _colosseoRankAlter {
			get {return ___colosseoRankAlter__;}
			set {___colosseoRankAlter__=value;}
		}
		
		public   NewMailDTO _newMail {
			get {return ___newMail__;}
			set {___newMail__=value;}
		}
		
		public   System.Collections.Generic.List<TrialDTO> _trialAlterList {
			get {return ___trialAlterList__;}
			set {___trialAlterList__=value;}
		}
		
		public   System.Collections.Generic.List<int> _openFuncSysList {
			get {return ___openFuncSysList__;}
			set {___openFuncSysList__=value;}
		}
		
		public   System.Collections.Generic.List<int> _shopAlterList {
			get {return ___shopAlterList__;}
			set {___shopAlterList__=value;}
		}
		
		public   System.Collections.Generic.List<FightStatusChangeDTO> _fightStatusChangeList {
			get {return ___fightStatusChangeList__;}
			set {___fightStatusChangeList__=value;}
		}
		
		/// <summary>
		/// The _expeditionTeamStatusAlter property, at 101900, returns a TeamInfoDTO, so the
		/// property name and its type name differ.
		/// </summary>
		public   TeamInfoDTO _expeditionTeamStatusAlter {
			get {return ___expeditionTeamStatusAlter__;}
			set {___expeditionTeamStatusAlter__=value;}
		}
		
		public   GameDTO _game {
			get {return ___game__;}
			set {___game__=value;}
		}
		
		public   System.Collections.Generic.List<PayPlanDTO> _payPlanAlterList {
			get {return ___payPlanAlterList__;}
			set {___payPlanAlterList__=value;}
		}
		
		public   UnionCastleDTO _castle {
			get {return ___castle__;}
			set {___castle__=value;}
		}
		
		/// <summary>
		/// _unionWarInfo is the last accessor in the block. It stores and returns the
		/// UnionWarInfoDTO reference unchanged, null included.
		/// </summary>
		public   UnionWarInfoDTO _unionWarInfo {
			get {return ___unionWarInfo__;}
			set {___unionWarInfo__=value;}
		}
		#endregion
		
		#region 编译时确定的服务端基本数据访问实现
		/// <summary>
		/// Returns 10400200, matching the ProtoExContract value on this class and differing from
		/// the 10400100 of TreasureBoxDTO, so each of the two classes reports its own id.
		/// </summary>
		public override int DTO_ID{ get{return 10400200;}}
		#endregion
	}
}
