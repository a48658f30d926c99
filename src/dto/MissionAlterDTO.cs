/*
 * Holds one change to a mission. Field numbers 1 to 5 carry the class's own data: a state code, an
 * item id, overdue and abandon flags, and an optional MissionDTO. Members from tag 100000 upward
 * form a block of change lists and single change objects. That block repeats with the same types
 * and tags in each mission message class in this folder. Each property only reads or writes its
 * public backing field, so the class checks nothing. A new instance holds zero ints, false flags
 * and null references.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto {
    /// <summary>
    /// The literal 10310100 is written twice, in this attribute and in DTO_ID. Change both
    /// together, or the two identifiers will disagree.
    /// </summary>
    [ProtoExContract(10310100)]
	public class MissionAlterDTO : DTO,WithAlterDTO
    {
        /// <summary>
        /// Numbers 1 to 5 belong to this class alone. Here missionState is 1 and itemID is 2, which
        /// is the reverse of MissionDTO. Tags must be matched per class, not by field name.
        /// </summary>
        [ProtoExField(1)]
		public int __missionState__;
        [ProtoExField(2)]
		public int __itemID__;
        [ProtoExField(3)]
		public MissionDTO __mission__;
        /// <summary>
        /// overdue and abandon are separate flags. Nothing in this class stops both from being
        /// true, and neither is tied to missionState.
        /// </summary>
        [ProtoExField(4)]
		public bool __overdue__;
        [ProtoExField(5)]
		public bool __abandon__;
        /// <summary>
        /// From 100000 on, tags step by 100 per member. This list belongs to the shared block and
        /// is null, not empty, on a new instance.
        /// </summary>
        [ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
        [ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
        [ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
        /// <summary>
        /// This list holds more MissionAlterDTO objects, so the type can nest itself. Code that
        /// walks it must treat a null list as the end.
        /// </summary>
        [ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
        [ProtoExField(100400)]
		public VipDTO ___vipAlter__;
        /// <summary>
        /// After this tag the next number used is 100700. No member in this class carries 100600.
        /// </summary>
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
        /// Assigns nothing, so every list and object member stays null until set. Readers must
        /// check for null before use.
        /// </summary>
        public MissionAlterDTO()
        {
        }
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public int missionState
		{
			// Stores the value as given, with no range check. The value is not copied into
			// mission.missionState.
			set{ __missionState__=value; }
			get{ return __missionState__; }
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
		public MissionDTO mission
		{
			// Stores the reference itself, so the caller and this object share one MissionDTO. Its
			// itemID and missionState are separate from the two fields above and can differ from
			// them.
			set{ __mission__=value; }
			get{ return __mission__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public bool overdue
		{
			set{ __overdue__=value; }
			get{ return __overdue__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public bool abandon
		{
			set{ __abandon__=value; }
			get{ return __abandon__; }
		}
		/// <summary>
        /// （AUTO GEN）
        /// <summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
			// The property and the public field are one storage, so a write through either is seen
			// by both. Assigning null here clears the list.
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
			// Single change objects like this one are held as one reference, not a list, and stay
			// null unless set.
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
			// 102300 is the highest tag here. The four mission classes give the same tag to the
			// same member across the whole block.
			set{ ___unionWarInfo__=value; }
			get{ return ___unionWarInfo__; }
		}
		/// <summary>
		/// Overrides the DTO member with the constant from the class attribute. The result never
		/// depends on any field value.
		/// </summary>
		public override int DTO_ID {
			get {return 10310100;}
		}
	}
}
