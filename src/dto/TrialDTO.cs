/*
 * Describes one entry with an item id, a space time, an open flag, remaining times and a level, as
 * public fields at numbers 1, 4, 6, 7 and 8. These are the same numbers TreasureBoxDTO uses for
 * its own fields, and the shared twenty-three alteration fields follow them. Each property only
 * reads or writes its field, with no range check, so remainTimes and level can hold any int,
 * negatives included. The class refers to its own type through ___trialAlterList__, so a TrialDTO
 * may hold further TrialDTO objects, each with alteration fields of its own. DTO_ID returns
 * 10490100, the value on the class attribute.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto {
	[bralania.core.ProtoExContract(10490100)]
	public class TrialDTO : DTO,WithAlterDTO {
		#region 属性
		[bralania.core.ProtoExField(1)]
		public int __itemID__;
		
		[bralania.core.ProtoExField(4)]
		public long __spaceTime__;
		
		/// <summary>
		/// __open__ defaults to false and the numeric fields default to 0. An object whose fields
		/// were never set therefore reads open as false and itemID, spaceTime, remainTimes and
		/// level as 0.
		/// </summary>
		[bralania.core.ProtoExField(6)]
		public bool __open__;
		
		[bralania.core.ProtoExField(7)]
		public int __remainTimes__;
		
		/// <summary>
		/// __level__ takes number 8, the last own field. Numbers 2, 3 and 5 stay unassigned, just
		/// as in TreasureBoxDTO.
		/// </summary>
		[bralania.core.ProtoExField(8)]
		public int __level__;
		#endregion
		
		#region 关联属性
		/// <summary>
		/// The alteration block runs from 100000 to 102300 in steps of 100 and skips 100600. It is
		/// identical in number and type to the blocks in the other three classes.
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
		
		/// <summary>
		/// A TrialDTO can hold a list of TrialDTO here, and each of those can hold its own such
		/// list. Nothing in the class limits how deep this nesting goes.
		/// </summary>
		[bralania.core.ProtoExField(101500)]
		public  System.Collections.Generic.List<TrialDTO> ___trialAlterList__;
		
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
		public  int itemID {
			get{return __itemID__;}
			set{__itemID__ = value;}
		}
		
		public  long spaceTime {
			get{return __spaceTime__;}
			set{__spaceTime__ = value;}
		}
		
		/// <summary>
		/// open stores and returns the bool exactly as given. Setting it has no effect on
		/// remainTimes or on any other field.
		/// </summary>
		public  bool open {
			get{return __open__;}
			set{__open__ = value;}
		}
		
		/// <summary>
		/// remainTimes and level are independent ints. Setting remainTimes to 0 leaves level
		/// unchanged, and no accessor here derives one value from the other.
		/// </summary>
		public  int remainTimes {
			get{return __remainTimes__;}
			set{__remainTimes__ = value;}
		}
		
		public  int level {
			get{return __level__;}
			set{__level__ = value;}
		}
		#endregion
		
		
		#region 关联属性访问器
		/// <summary>
		/// The alteration accessors in this region pass references straight through, so a list
		/// returned by a getter is the one stored in the field, and an unset list reads as null.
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
		
		/// <summary>
		/// _trialAlterList returns the stored list itself, so adding a TrialDTO to it changes this
		/// object. Assigning null clears the field.
		/// </summary>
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
		/// _unionWarInfo closes the alteration accessors and, like the rest, stores the given
		/// reference with no check.
		/// </summary>
		public   UnionWarInfoDTO _unionWarInfo {
			get {return ___unionWarInfo__;}
			set {___unionWarInfo__=value;}
		}
		#endregion
		
		#region 编译时确定的服务端基本数据访问实现
		/// <summary>
		/// Returns 10490100, the same value given to ProtoExContract on this class. The attribute
		/// and this override have to be kept equal by hand.
		/// </summary>
		public override int DTO_ID{ get{return 10490100;}}
		#endregion
	}
}
