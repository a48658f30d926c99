/*
 * Holds the state of a single mission: item id, state code, a list of MissionConditionDTO
 * conditions, a card day number and an overdue time stored as a long. MissionListDTO carries lists
 * of these, and MissionAlterDTO can embed one. The same object shape therefore reaches a reader
 * either in a full list or inside a change. Members from tag 100000 upward repeat the shared
 * change block, and each property is a plain wrapper over its public field.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto {
    /// <summary>
    /// The literal 10310200 appears here and in DTO_ID, and both must stay equal.
    /// </summary>
    [ProtoExContract(10310200)]
	public class MissionDTO : DTO,WithAlterDTO
    {
        /// <summary>
        /// Here itemID takes tag 1 and missionState tag 2, which is swapped relative to
        /// MissionAlterDTO.
        /// </summary>
        [ProtoExField(1)]
		public int __itemID__;
        [ProtoExField(2)]
		public int __missionState__;
        /// <summary>
        /// conditions is null on a new instance and stays null until a list is assigned. Null and
        /// an empty list are different values to readers.
        /// </summary>
        [ProtoExField(3)]
		public List<MissionConditionDTO> __conditions__;
        /// <summary>
        /// cardDay starts at 0, and nothing here limits it to positive values.
        /// </summary>
        [ProtoExField(4)]
		public int __cardDay__;
        /// <summary>
        /// overdueTime is a 64-bit long, so it can hold values past the int range used by the other
        /// fields. A new instance holds 0.
        /// </summary>
        [ProtoExField(5)]
		public long __overdueTime__;
        /// <summary>
        /// The shared change block starts here, with the same member types and tags as in the other
        /// three mission classes.
        /// </summary>
        [ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
        [ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
        [ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
        /// <summary>
        /// A MissionDTO can carry MissionAlterDTO objects, and each of those can itself hold a
        /// MissionDTO. The two types can therefore nest in turn.
        /// </summary>
        [ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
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
        /// Assigns nothing, so conditions and every change member begin as null.
        /// </summary>
        public MissionDTO()
        {
        }
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public int itemID
		{
			set{ __itemID__=value; }
			get{ return __itemID__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public int missionState
		{
			set{ __missionState__=value; }
			get{ return __missionState__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<MissionConditionDTO> conditions
		{
			// Stores the caller's list reference. Later Add or Remove calls on that list show up
			// through this property too.
			set{ __conditions__=value; }
			get{ return __conditions__; }
		}
		/// <summary>
        /// 如果是卡日的任务，记录第几天（AUTO GEN）
        /// <summary>
		public int cardDay
		{
			set{ __cardDay__=value; }
			get{ return __cardDay__; }
		}
		/// <summary>
        /// 过期时间（AUTO GEN）
        /// <summary>
		public long overdueTime
		{
			set{ __overdueTime__=value; }
			// Returns the stored long unchanged; no conversion or unit handling happens here.
			get{ return __overdueTime__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
			set{ ___resourcesAlterList__=value; }
			get{ return ___resourcesAlterList__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<FighterReceiveDTO> _fighterReceiveList
		{
			set{ ___fighterReceiveList__=value; }
			get{ return ___fighterReceiveList__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<GoodsAlterDTO> _goodsAlterList
		{
			set{ ___goodsAlterList__=value; }
			get{ return ___goodsAlterList__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<MissionAlterDTO> _missionAlterList
		{
			set{ ___missionAlterList__=value; }
			get{ return ___missionAlterList__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public VipDTO _vipAlter
		{
			// Held as one reference rather than a list, and null unless set.
			set{ ___vipAlter__=value; }
			get{ return ___vipAlter__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<CampaignLevelsDTO> _campaignLevelsAlterList
		{
			set{ ___campaignLevelsAlterList__=value; }
			get{ return ___campaignLevelsAlterList__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public CampaignChapterDTO _campaignChapterAlter
		{
			set{ ___campaignChapterAlter__=value; }
			get{ return ___campaignChapterAlter__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public AwardListDTO _campaignGodAward
		{
			set{ ___campaignGodAward__=value; }
			get{ return ___campaignGodAward__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<ShopStateDTO> _shopStateAlterList
		{
			set{ ___shopStateAlterList__=value; }
			get{ return ___shopStateAlterList__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
		{
			set{ ___expeditionChallangeLevels__=value; }
			get{ return ___expeditionChallangeLevels__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public TotemSecretDTO _totemSecretUpdate
		{
			set{ ___totemSecretUpdate__=value; }
			get{ return ___totemSecretUpdate__; }
		}
		/// <summary>
        /// 返还经验的列表（AUTO GEN）
        /// <summary>
		public List<FighterReceiveExpDTO> _receiveExps
		{
			set{ ___receiveExps__=value; }
			get{ return ___receiveExps__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public ColosseoRankAlertDTO _colosseoRankAlter
		{
			set{ ___colosseoRankAlter__=value; }
			get{ return ___colosseoRankAlter__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public NewMailDTO _newMail
		{
			set{ ___newMail__=value; }
			get{ return ___newMail__; }
		}
		/// <summary>
        /// 试炼的列表（AUTO GEN）
        /// <summary>
		public List<TrialDTO> _trialAlterList
		{
			set{ ___trialAlterList__=value; }
			get{ return ___trialAlterList__; }
		}
		/// <summary>
        /// 开放的功能SysId列表（AUTO GEN）
        /// <summary>
		public List<int> _openFuncSysList
		{
			set{ ___openFuncSysList__=value; }
			get{ return ___openFuncSysList__; }
		}
		/// <summary>
        /// 开放的商店SysId列表（AUTO GEN）
        /// <summary>
		public List<int> _shopAlterList
		{
			set{ ___shopAlterList__=value; }
			get{ return ___shopAlterList__; }
		}
		/// <summary>
        /// 战斗次数，状态等改变后brief的（AUTO GEN）
        /// <summary>
		public List<FightStatusChangeDTO> _fightStatusChangeList
		{
			set{ ___fightStatusChangeList__=value; }
			get{ return ___fightStatusChangeList__; }
		}
		/// <summary>
        /// 改变后的远征队（AUTO GEN）
        /// <summary>
		public TeamInfoDTO _expeditionTeamStatusAlter
		{
			set{ ___expeditionTeamStatusAlter__=value; }
			get{ return ___expeditionTeamStatusAlter__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public GameDTO _game
		{
			set{ ___game__=value; }
			get{ return ___game__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<PayPlanDTO> _payPlanAlterList
		{
			set{ ___payPlanAlterList__=value; }
			get{ return ___payPlanAlterList__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public UnionCastleDTO _castle
		{
			set{ ___castle__=value; }
			get{ return ___castle__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public UnionWarInfoDTO _unionWarInfo
		{
			// 102300 is the highest tag in this class, and the same member uses it in every
			// mission class here.
			set{ ___unionWarInfo__=value; }
			get{ return ___unionWarInfo__; }
		}
		/// <summary>
		/// Overrides the DTO member with the class attribute's constant, which no field affects.
		/// </summary>
		public override int DTO_ID {
			get {return 10310200;}
		}
	}
}
