/*
 * Defines the serializable record for one activity switch. Fields 1 to 5 hold the switch's own
 * values: item and type ids, two long time values and a double. After them comes a block of
 * alteration fields numbered from 100000 upward, which the other three classes in this document
 * repeat with the same numbers and types. Every field is public and is also wrapped by a property
 * that reads and writes that same field, so either name gives the same value. The constructor sets
 * nothing, so numbers start at zero and every list or object field starts null.
 */
using bralania.core;
using System.Collections.Generic;

namespace dto
{
    /// <summary>
    /// The contract number 10970100 is returned again by DTO_ID at the end of the class, so
    /// changing one without the other leaves the two disagreeing.
    /// </summary>
    [ProtoExContract(10970100)]	
	public class ActivitySwitchDTO : DTO, WithAlterDTO
    {
		/// <summary>
		/// itemID and typeID are plain ints with no range check, so zero is both the default and a
		/// value that can be set.
		/// </summary>
		[ProtoExField(1)]
		public int __itemID__;
		[ProtoExField(2)]
		public int __typeID__;
		/// <summary>
		/// No code here compares onTime with offTime, so a record whose offTime is below its onTime
		/// is stored as it is.
		/// </summary>
		[ProtoExField(3)]
		public long __onTime__;
		[ProtoExField(4)]
		public long __offTime__;
		/// <summary>
		/// value is a double and keeps whatever is assigned, with no rounding or limit applied.
		/// </summary>
		[ProtoExField(5)]
		public double __value__;

        /// <summary>
        /// The alteration block starts here. Its numbers step by 100 from 100000 and skip 100600.
        /// The same number carries the same type in every class in this document.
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
		/// ___campaignGodAward__ holds an AwardListDTO, which carries this same alteration block,
		/// so one award list can hang inside another until a null field ends the chain.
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
		/// <summary>
		/// ___openFuncSysList__ and ___shopAlterList__ hold bare ints rather than objects, so their
		/// entries are stored exactly as given, with no lookup or check.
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
		/// The empty constructor leaves every list null rather than empty, so code that reads a
		/// list from a fresh instance must test for null before iterating.
		/// </summary>
		public ActivitySwitchDTO()
		{
		}
		
		/// <summary>
		/// Each property below forwards to its field with no check or copy. A list assigned through
		/// a property is the same list object the field then holds, so later changes to that list
		/// show through both names.
		/// </summary>
		public int itemID
		{
		    get{ return __itemID__; }
		    set{ __itemID__ = value; }
		}
		
		public int typeID
		{
		    get{ return __typeID__; }
		    set{ __typeID__ = value; }
		}
		
		public long onTime
		{
		    get{ return __onTime__; }
		    set{ __onTime__ = value; }
		}
		
		public long offTime
		{
		    get{ return __offTime__; }
		    set{ __offTime__ = value; }
		}
		
		public double value
		{
		    get{ return __value__; }
		    set{ __value__ = value; }
		}
		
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
		/// Because DTO_ID overrides the base DTO member, a caller holding only a DTO reference
		/// still gets 10970100.
		/// </summary>
		public override int DTO_ID
		{
		    get
		    {
		        return 10970100;
		    }
		}
    }
}
