/*
 * Data object holding two ints (upLevel and level), an ActionResultDTO, a FighterDTO, and the same
 * WithAlterDTO block of change members as WareOneKeyStrengthenResultDTO. Each member is a public
 * field with a pass-through property, so writing either name changes the same value, and no copy
 * or check is made. WareOneKeyStrengthenResultDTO keeps a list of these objects in its
 * strengthenResultList.
 */
namespace dto
{
	using System;
	using System.Collections.Generic;
	using bralania.core;

	/// <summary>
	/// ProtoExContract(10520100) has to stay equal to what DTO_ID returns below.
	/// </summary>
	[ProtoExContract(10520100)]
	public class WareStrengthenResultDTO : DTO, WithAlterDTO
	{
		//1:int upLevel
		[ProtoExField(1)]
		public int __upLevel__;
		/// <summary>
		/// An int field defaults to 0, so an object whose upLevel was never set cannot be told
		/// apart from one set to 0.
		/// </summary>
		public int upLevel
		{
			get
			{
				return __upLevel__;
			}
			set
			{
				__upLevel__ = value;
			}
		}
		//2:Int32
		[ProtoExField(2)]
		public int __level__;
		/// <summary>
		/// level and upLevel are separate fields, and nothing here keeps one consistent with the
		/// other; the object holds whatever pair was assigned.
		/// </summary>
		public int level
		{
			get
			{
				return __level__;
			}
			set
			{
				__level__ = value;
			}
		}
		//3:ActionResultDTO
		[ProtoExField(3)]
		public ActionResultDTO __strengthenResult__;
		/// <summary>
		/// ProtoExField numbers 1 to 4 cover this class's own members. Number 3 holds this
		/// ActionResultDTO, which is null until set.
		/// </summary>
		public ActionResultDTO strengthenResult
		{
			get
			{
				return __strengthenResult__;
			}
			set
			{
				__strengthenResult__ = value;
			}
		}
		//4:FighterDTO
		[ProtoExField(4)]
		public FighterDTO __fighter__;
		/// <summary>
		/// Stores the FighterDTO reference as given, with no clone, so changes made later to that
		/// object are visible here.
		/// </summary>
		public FighterDTO fighter
		{
			get
			{
				return __fighter__;
			}
			set
			{
				__fighter__ = value;
			}
		}
		#region WithAlterDTO implements
		//100000:List<ResourcesAlterDTO>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>
		/// The alter block repeats the members and field numbers of WareOneKeyStrengthenResultDTO's
		/// block: 100000 to 102300 in steps of 100, with 100600 unused. A change to one class's
		/// block has to be matched in the other to keep them alike.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList
		{
			get
			{
				return ___resourcesAlterList__;
			}
			set
			{
				___resourcesAlterList__ = value;
			}
		}
		//100100:List<FighterReceiveDTO>
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		public List<FighterReceiveDTO> _fighterReceiveList
		{
			get
			{
				return ___fighterReceiveList__;
			}
			set
			{
				___fighterReceiveList__ = value;
			}
		}
		//100200:List<GoodsAlterDTO>
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		public List<GoodsAlterDTO> _goodsAlterList
		{
			get
			{
				return ___goodsAlterList__;
			}
			set
			{
				___goodsAlterList__ = value;
			}
		}
		//100300:List<MissionAlterDTO>
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		public List<MissionAlterDTO> _missionAlterList
		{
			get
			{
				return ___missionAlterList__;
			}
			set
			{
				___missionAlterList__ = value;
			}
		}
		//100400:VipDTO
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		/// <summary>
		/// A single VipDTO rather than a list; it is null unless assigned.
		/// </summary>
		public VipDTO _vipAlter
		{
			get
			{
				return ___vipAlter__;
			}
			set
			{
				___vipAlter__ = value;
			}
		}
		//100500:List<CampaignLevelsDTO>
		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		public List<CampaignLevelsDTO> _campaignLevelsAlterList
		{
			get
			{
				return ___campaignLevelsAlterList__;
			}
			set
			{
				___campaignLevelsAlterList__ = value;
			}
		}
		//100700:CampaignChapterDTO
		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		public CampaignChapterDTO _campaignChapterAlter
		{
			get
			{
				return ___campaignChapterAlter__;
			}
			set
			{
				___campaignChapterAlter__ = value;
			}
		}
		//100800:AwardListDTO
		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		public AwardListDTO _campaignGodAward
		{
			get
			{
				return ___campaignGodAward__;
			}
			set
			{
				___campaignGodAward__ = value;
			}
		}
		//100900:List<ShopStateDTO>
		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		public List<ShopStateDTO> _shopStateAlterList
		{
			get
			{
				return ___shopStateAlterList__;
			}
			set
			{
				___shopStateAlterList__ = value;
			}
		}
		//101000:List<ExpeditionChallangeLevelsDTO>
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
		{
			get
			{
				return ___expeditionChallangeLevels__;
			}
			set
			{
				___expeditionChallangeLevels__ = value;
			}
		}
		//101100:TotemSecretDTO
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		/// <summary>
		/// A single TotemSecretDTO. As with all reference members here, no instance is created on
		/// construction.
		/// </summary>
		public TotemSecretDTO _totemSecretUpdate
		{
			get
			{
				return ___totemSecretUpdate__;
			}
			set
			{
				___totemSecretUpdate__ = value;
			}
		}
		//101200:List<FighterReceiveExpDTO>
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		public List<FighterReceiveExpDTO> _receiveExps
		{
			get
			{
				return ___receiveExps__;
			}
			set
			{
				___receiveExps__ = value;
			}
		}
		//101300:ColosseoRankAlertDTO
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		/// <summary>
		/// Typed ColosseoRankAlertDTO and held by reference, like the other single-object members.
		/// </summary>
		public ColosseoRankAlertDTO _colosseoRankAlter
		{
			get
			{
				return ___colosseoRankAlter__;
			}
			set
			{
				___colosseoRankAlter__ = value;
			}
		}
		//101400:NewMailDTO
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		public NewMailDTO _newMail
		{
			get
			{
				return ___newMail__;
			}
			set
			{
				___newMail__ = value;
			}
		}
		//101500:List<TrialDTO>
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		public List<TrialDTO> _trialAlterList
		{
			get
			{
				return ___trialAlterList__;
			}
			set
			{
				___trialAlterList__ = value;
			}
		}
		//101600:List<Int32>
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		/// <summary>
		/// Both this and _shopAlterList are List&lt;int&gt;. A null list and an empty list are
		/// distinct states, since no getter replaces null.
		/// </summary>
		public List<int> _openFuncSysList
		{
			get
			{
				return ___openFuncSysList__;
			}
			set
			{
				___openFuncSysList__ = value;
			}
		}
		//101700:List<Int32>
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		public List<int> _shopAlterList
		{
			get
			{
				return ___shopAlterList__;
			}
			set
			{
				___shopAlterList__ = value;
			}
		}
		//101800:List<FightStatusChangeDTO>
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		public List<FightStatusChangeDTO> _fightStatusChangeList
		{
			get
			{
				return ___fightStatusChangeList__;
			}
			set
			{
				___fightStatusChangeList__ = value;
			}
		}
		//101900:TeamInfoDTO
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		public TeamInfoDTO _expeditionTeamStatusAlter
		{
			get
			{
				return ___expeditionTeamStatusAlter__;
			}
			set
			{
				___expeditionTeamStatusAlter__ = value;
			}
		}
		//102000:GameDTO
		[ProtoExField(102000)]
		public GameDTO ___game__;
		/// <summary>
		/// A single GameDTO at 102000; the getter returns the stored reference or null.
		/// </summary>
		public GameDTO _game
		{
			get
			{
				return ___game__;
			}
			set
			{
				___game__ = value;
			}
		}
		//102100:List<PayPlanDTO>
		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		public List<PayPlanDTO> _payPlanAlterList
		{
			get
			{
				return ___payPlanAlterList__;
			}
			set
			{
				___payPlanAlterList__ = value;
			}
		}
		//102200:UnionCastleDTO
		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		public UnionCastleDTO _castle
		{
			get
			{
				return ___castle__;
			}
			set
			{
				___castle__ = value;
			}
		}
		//102300:UnionWarInfoDTO
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		/// <summary>
		/// Final alter member, at 102300. Any new member of the block needs a number not already
		/// used anywhere from 1 to 102300 in this class.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo
		{
			get
			{
				return ___unionWarInfo__;
			}
			set
			{
				___unionWarInfo__ = value;
			}
		}
		#endregion
		/// <summary>
		/// Returns the literal 10520100, which is 100 below the ID of
		/// WareOneKeyStrengthenResultDTO; the value is fixed here, not read from the attribute.
		/// </summary>
		public override int DTO_ID
		{
			get
			{
				return 10520100;
			}
		}
	}
}
