/*
 * Defines the serializable record for one award entry: fields 1 to 3 hold an item id, an item type
 * and a count. The same alteration block used by the other classes here follows, numbered from
 * 100000. Fields are public, and properties read and write the same storage with no checks. A new
 * instance has zero for the three ints and null for every list or object field. AwardListDTO
 * collects these records in its awardList field.
 */
using bralania.core;
using System.Collections.Generic;

namespace dto
{
    /// <summary>
    /// The contract number 10000000 is repeated as the DTO_ID return value, so the attribute and
    /// the property must change together.
    /// </summary>
    [ProtoExContract(10000000)]	
	public class AwardDTO : DTO, WithAlterDTO
    {
		/// <summary>
		/// itemID and itemType are separate ints. Nothing in this class checks that a given id
		/// belongs to a given type.
		/// </summary>
		[ProtoExField(1)]
		public int __itemID__;
		[ProtoExField(2)]
		public int __itemType__;
		/// <summary>
		/// __number__ is a plain int with no lower bound here, so zero or a negative count is
		/// stored as set.
		/// </summary>
		[ProtoExField(3)]
		public int __number__;

        /// <summary>
        /// From this field on, the layout is the alteration block shared with ActivitySwitchDTO,
        /// ActivitySwitchListDTO and AwardListDTO, with the same numbers and types.
        /// </summary>
        [ProtoExField(100000)]		
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		[ProtoExField(100100)]		
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		[ProtoExField(100200)]		
		public List<GoodsAlterDTO> ___goodsAlterList__;
		[ProtoExField(100300)]		
		public List<MissionAlterDTO> ___missionAlterList__;
		[ProtoExField(100400)]		
		public VipDTO ___vipAlter__;
		[ProtoExField(100500)]		
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		[ProtoExField(100700)]		
		public CampaignChapterDTO ___campaignChapterAlter__;
		/// <summary>
		/// An AwardDTO can hold an AwardListDTO here, and that list holds AwardDTO entries, so the
		/// two types can nest within each other.
		/// </summary>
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
		/// Nothing is set, so a new award reads as item 0, type 0, number 0 until its fields are
		/// assigned.
		/// </summary>
		public AwardDTO()
		{
		}
		
		public int itemID
		{
		    get{ return __itemID__; }
		    set{ __itemID__ = value; }
		}
		
		public int itemType
		{
		    get{ return __itemType__; }
		    set{ __itemType__ = value; }
		}
		
		/// <summary>
		/// The number property reads and writes __number__ directly, so both names always show the
		/// same count.
		/// </summary>
		public int number
		{
		    get{ return __number__; }
		    set{ __number__ = value; }
		}
		
		/// <summary>
		/// Each of these properties returns its field as stored, so a null list comes back as null.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
		    get{ return ___resourcesAlterList__; }
		    set{ ___resourcesAlterList__ = value; }
		}
		
		public List<FighterReceiveDTO> _fighterReceiveList
		{
		    get{ return ___fighterReceiveList__; }
		    set{ ___fighterReceiveList__ = value; }
		}
		
		public List<GoodsAlterDTO> _goodsAlterList
		{
		    get{ return ___goodsAlterList__; }
		    set{ ___goodsAlterList__ = value; }
		}
		
		public List<MissionAlterDTO> _missionAlterList
		{
		    get{ return ___missionAlterList__; }
		    set{ ___missionAlterList__ = value; }
		}
		
		public VipDTO _vipAlter
		{
		    get{ return ___vipAlter__; }
		    set{ ___vipAlter__ = value; }
		}
		
		public List<CampaignLevelsDTO> _campaignLevelsAlterList
		{
		    get{ return ___campaignLevelsAlterList__; }
		    set{ ___campaignLevelsAlterList__ = value; }
		}
		
		public CampaignChapterDTO _campaignChapterAlter
		{
		    get{ return ___campaignChapterAlter__; }
		    set{ ___campaignChapterAlter__ = value; }
		}
		
		public AwardListDTO _campaignGodAward
		{
		    get{ return ___campaignGodAward__; }
		    set{ ___campaignGodAward__ = value; }
		}
		
		public List<ShopStateDTO> _shopStateAlterList
		{
		    get{ return ___shopStateAlterList__; }
		    set{ ___shopStateAlterList__ = value; }
		}
		
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
		{
		    get{ return ___expeditionChallangeLevels__; }
		    set{ ___expeditionChallangeLevels__ = value; }
		}
		
		public TotemSecretDTO _totemSecretUpdate
		{
		    get{ return ___totemSecretUpdate__; }
		    set{ ___totemSecretUpdate__ = value; }
		}
		
		public List<FighterReceiveExpDTO> _receiveExps
		{
		    get{ return ___receiveExps__; }
		    set{ ___receiveExps__ = value; }
		}
		
		public ColosseoRankAlertDTO _colosseoRankAlter
		{
		    get{ return ___colosseoRankAlter__; }
		    set{ ___colosseoRankAlter__ = value; }
		}
		
		public NewMailDTO _newMail
		{
		    get{ return ___newMail__; }
		    set{ ___newMail__ = value; }
		}
		
		public List<TrialDTO> _trialAlterList
		{
		    get{ return ___trialAlterList__; }
		    set{ ___trialAlterList__ = value; }
		}
		
		public List<int> _openFuncSysList
		{
		    get{ return ___openFuncSysList__; }
		    set{ ___openFuncSysList__ = value; }
		}
		
		public List<int> _shopAlterList
		{
		    get{ return ___shopAlterList__; }
		    set{ ___shopAlterList__ = value; }
		}
		
		public List<FightStatusChangeDTO> _fightStatusChangeList
		{
		    get{ return ___fightStatusChangeList__; }
		    set{ ___fightStatusChangeList__ = value; }
		}
		
		public TeamInfoDTO _expeditionTeamStatusAlter
		{
		    get{ return ___expeditionTeamStatusAlter__; }
		    set{ ___expeditionTeamStatusAlter__ = value; }
		}
		
		public GameDTO _game
		{
		    get{ return ___game__; }
		    set{ ___game__ = value; }
		}
		
		public List<PayPlanDTO> _payPlanAlterList
		{
		    get{ return ___payPlanAlterList__; }
		    set{ ___payPlanAlterList__ = value; }
		}
		
		public UnionCastleDTO _castle
		{
		    get{ return ___castle__; }
		    set{ ___castle__ = value; }
		}
		
		public UnionWarInfoDTO _unionWarInfo
		{
		    get{ return ___unionWarInfo__; }
		    set{ ___unionWarInfo__ = value; }
		}
	    
		/// <summary>
		/// Returns 10000000, the same number as this class's ProtoExContract attribute, for callers
		/// that hold the object as a DTO.
		/// </summary>
		public override int DTO_ID
		{
		    get
		    {
		        return 10000000;
		    }
		}
    }
}
