/*
 * Holds one record as public fields tagged with ProtoExField numbers, under a class tagged
 * ProtoExContract(10400100), with properties that read and write those fields directly. Its five
 * own fields (box type, free space, need times, id and an ActionResultDTO cost) use numbers 1, 4,
 * 6, 7 and 8. Twenty-three alteration fields follow at 100000 to 102300. No member checks, copies
 * or defaults a value, so every value, null lists and objects included, passes through unchanged.
 * DTO_ID returns the same number the class attribute carries.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto {
	[bralania.core.ProtoExContract(10400100)]
	public class TreasureBoxDTO : DTO,WithAlterDTO {
		#region 属性
		/// <summary>
		/// Own field numbers in this class are 1, 4, 6, 7 and 8, and 2, 3 and 5 are unassigned. No
		/// two fields in the class share a number, the alteration block above 100000 included.
		/// </summary>
		[bralania.core.ProtoExField(1)]
		public int __boxType__;
		
		[bralania.core.ProtoExField(4)]
		public long __freeSpace__;
		
		[bralania.core.ProtoExField(6)]
		public int __needTimes__;
		
		[bralania.core.ProtoExField(7)]
		public long __id__;
		
		/// <summary>
		/// __cost__ is a nested ActionResultDTO reference and is null until something sets it. The
		/// int and long fields above start at 0, so a fresh object reads boxType, freeSpace,
		/// needTimes and id as 0.
		/// </summary>
		[bralania.core.ProtoExField(8)]
		public ActionResultDTO __cost__;
		#endregion
		
		#region 关联属性
		/// <summary>
		/// The alteration block starts at 100000 and climbs by 100 per field up to 102300, skipping
		/// 100600. TreasureBoxListDTO, TrialDTO and TrialInfoDTO repeat these twenty-three fields
		/// under the same numbers.
		/// </summary>
		[bralania.core.ProtoExField(100000)]
		public  System.Collections.Generic.List<ResourcesAlterDTO> ___resourcesAlterList__;
		
		[bralania.core.ProtoExField(100100)]
		public  System.Collections.Generic.List<FighterReceiveDTO> ___fighterReceiveList__;
		
		[bralania.core.ProtoExField(100200)]
		public  System.Collections.Generic.List<GoodsAlterDTO> ___goodsAlterList__;
		
		[bralania.core.ProtoExField(100300)]
		public  System.Collections.Generic.List<MissionAlterDTO> ___missionAlterList__;
		
		/// <summary>
		/// Single-object alterations such as ___vipAlter__ hold one reference rather than a list,
		/// and they read as null when nothing has been set.
		/// </summary>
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
		/// ___trialAlterList__ holds TrialDTO items, and each of those carries its own full
		/// alteration block, so alterations can nest inside this object's alterations.
		/// </summary>
		[bralania.core.ProtoExField(101500)]
		public  System.Collections.Generic.List<TrialDTO> ___trialAlterList__;
		
		/// <summary>
		/// ___openFuncSysList__ and ___shopAlterList__ are the only lists in the block that hold
		/// plain int values rather than DTO objects.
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
		/// Every accessor in this region reads and writes its backing field with no check. For
		/// example, setting boxType to -1 stores -1, and reading it back returns -1.
		/// </summary>
		public  int boxType {
			get{return __boxType__;}
			set{__boxType__ = value;}
		}
		
		public  long freeSpace {
			get{return __freeSpace__;}
			set{__freeSpace__ = value;}
		}
		
		public  int needTimes {
			get{return __needTimes__;}
			set{__needTimes__ = value;}
		}
		
		public  long id {
			get{return __id__;}
			set{__id__ = value;}
		}
		
		/// <summary>
		/// cost returns the stored ActionResultDTO reference itself. Changes made to the returned
		/// object show up in this DTO without any call to the setter.
		/// </summary>
		public  ActionResultDTO cost {
			get{return __cost__;}
			set{__cost__ = value;}
		}
		#endregion
		
		
		#region 关联属性访问器
		/// <summary>
		/// The alteration accessors hand out the stored list by reference, so calling Add on the
		/// list returned by _resourcesAlterList changes the list this DTO holds. Reading a list
		/// that was never set returns null, so adding to it or iterating over it needs a null guard
		/// first.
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
		/// _unionWarInfo, at 102300, closes the block. Like the other single-object accessors, it
		/// stores whatever reference it is given, including null.
		/// </summary>
		public   UnionWarInfoDTO _unionWarInfo {
			get {return ___unionWarInfo__;}
			set {___unionWarInfo__=value;}
		}
		#endregion
		
		#region 编译时确定的服务端基本数据访问实现
		/// <summary>
		/// Returns 10400100, the same value given to ProtoExContract on the class. The two are
		/// written separately, so changing only one of them leaves them unequal.
		/// </summary>
		public override int DTO_ID{ get{return 10400100;}}
		#endregion
	}
}
