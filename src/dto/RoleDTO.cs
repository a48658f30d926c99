/*
 * Carries an ID as a long, a name string and two int codes, in tags 1 to 4. After them comes the
 * same change block, numbered 100000 to 102300, that ResourcesDTO and ResourcesListDTO carry.
 * Every tagged field is public and mirrored by a same-typed property that only reads or writes it,
 * so field and property always agree. The class holds data only: it sets no defaults, checks no
 * values and builds no lists.
 */
using System.Collections.Generic;  
using bralania.core;

namespace dto
{
	/* <DTO:2> */
	[ProtoExContract(10010100)]
	public class RoleDTO : DTO , WithAlterDTO
	{
		/* <DTO_ID:3332e8ed2c094f7897fcb8367c36bb28> */
		public override int DTO_ID { get { return 10010100; }}

		/// <summary>
		/// Tags 1 to 4 are the only members unique to this class; everything from tag 100000 on is
		/// the shared block.
		/// </summary>
		[ProtoExField(1)]
		public long __playerID__;


		/// <summary>
		/// The only string member. It starts null, and the property passes through any value, null
		/// included.
		/// </summary>
		[ProtoExField(2)]
		public string __name__;


		[ProtoExField(3)]
		public int __gender__;


		[ProtoExField(4)]
		public int __head__;


		/// <summary>
		/// Start of the shared block. Each member matches the one in ResourcesDTO and
		/// ResourcesListDTO in tag and type.
		/// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;


		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;


		/**
		 * 货物变化
		 */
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


		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;


		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;


		/**
		 * 变更的爬塔关卡
		 */
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;


		/**
		 * 更新的图腾秘库
		 */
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
		/// Leaves __playerID__, __gender__ and __head__ at zero, and __name__ and every list or
		/// object member null.
		/// </summary>
		public RoleDTO(){}

		/// <summary>
		/// Unchecked pass-through; zero or negative IDs are stored as given.
		/// </summary>
		public long playerID{ 
			get { return __playerID__; }
			set { __playerID__ = value; }
		}

		public string name{ 
			get { return __name__; }
			set { __name__ = value; }
		}

		public int gender{ 
			get { return __gender__; }
			set { __gender__ = value; }
		}

		public int head{ 
			get { return __head__; }
			set { __head__ = value; }
		}

		/// <summary>
		/// Returns and stores the list by reference, so a caller who edits the returned list edits
		/// this object.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList{ 
			get { return ___resourcesAlterList__; }
			set { ___resourcesAlterList__ = value; }
		}

		public List<FighterReceiveDTO> _fighterReceiveList{ 
			get { return ___fighterReceiveList__; }
			set { ___fighterReceiveList__ = value; }
		}

		public List<GoodsAlterDTO> _goodsAlterList{ 
			get { return ___goodsAlterList__; }
			set { ___goodsAlterList__ = value; }
		}

		public List<MissionAlterDTO> _missionAlterList{ 
			get { return ___missionAlterList__; }
			set { ___missionAlterList__ = value; }
		}

		public VipDTO _vipAlter{ 
			get { return ___vipAlter__; }
			set { ___vipAlter__ = value; }
		}

		public List<CampaignLevelsDTO> _campaignLevelsAlterList{ 
			get { return ___campaignLevelsAlterList__; }
			set { ___campaignLevelsAlterList__ = value; }
		}

		public CampaignChapterDTO _campaignChapterAlter{ 
			get { return ___campaignChapterAlter__; }
			set { ___campaignChapterAlter__ = value; }
		}

		public AwardListDTO _campaignGodAward{ 
			get { return ___campaignGodAward__; }
			set { ___campaignGodAward__ = value; }
		}

		public List<ShopStateDTO> _shopStateAlterList{ 
			get { return ___shopStateAlterList__; }
			set { ___shopStateAlterList__ = value; }
		}

		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels{ 
			get { return ___expeditionChallangeLevels__; }
			set { ___expeditionChallangeLevels__ = value; }
		}

		public TotemSecretDTO _totemSecretUpdate{ 
			get { return ___totemSecretUpdate__; }
			set { ___totemSecretUpdate__ = value; }
		}

		public List<FighterReceiveExpDTO> _receiveExps{ 
			get { return ___receiveExps__; }
			set { ___receiveExps__ = value; }
		}

		public ColosseoRankAlertDTO _colosseoRankAlter{ 
			get { return ___colosseoRankAlter__; }
			set { ___colosseoRankAlter__ = value; }
		}

		public NewMailDTO _newMail{ 
			get { return ___newMail__; }
			set { ___newMail__ = value; }
		}

		public List<TrialDTO> _trialAlterList{ 
			get { return ___trialAlterList__; }
			set { ___trialAlterList__ = value; }
		}

		/// <summary>
		/// Like _shopAlterList, a list of ints rather than records.
		/// </summary>
		public List<int> _openFuncSysList{ 
			get { return ___openFuncSysList__; }
			set { ___openFuncSysList__ = value; }
		}

		public List<int> _shopAlterList{ 
			get { return ___shopAlterList__; }
			set { ___shopAlterList__ = value; }
		}

		public List<FightStatusChangeDTO> _fightStatusChangeList{ 
			get { return ___fightStatusChangeList__; }
			set { ___fightStatusChangeList__ = value; }
		}

		public TeamInfoDTO _expeditionTeamStatusAlter{ 
			get { return ___expeditionTeamStatusAlter__; }
			set { ___expeditionTeamStatusAlter__ = value; }
		}

		public GameDTO _game{ 
			get { return ___game__; }
			set { ___game__ = value; }
		}

		public List<PayPlanDTO> _payPlanAlterList{ 
			get { return ___payPlanAlterList__; }
			set { ___payPlanAlterList__ = value; }
		}

		public UnionCastleDTO _castle{ 
			get { return ___castle__; }
			set { ___castle__ = value; }
		}

		/// <summary>
		/// Final accessor; a null result means no UnionWarInfoDTO was set on this object.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo{ 
			get { return ___unionWarInfo__; }
			set { ___unionWarInfo__ = value; }
		}

	}
	/* </DTO:2> */

}
