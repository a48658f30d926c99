/*
 * Holds one resource entry as plain data: a type code, the current and maximum amounts, recovery
 * counters and times, purchase counts and a running total. Each stored value lives in a public
 * field tagged with a ProtoExField number. A property of the same type reads and writes exactly
 * that field, so callers may use either form and both always agree. A second block of fields,
 * numbered from 100000 upward, carries attached change records and updates of many other kinds.
 * ResourcesListDTO and RoleDTO repeat this block with identical numbers and types. Nothing here
 * computes or validates; the class only carries values.
 */
using System.Collections.Generic;  
using bralania.core;

namespace dto
{
	/* <DTO:2> */
	[ProtoExContract(10100000)]
	public class ResourcesDTO : DTO , WithAlterDTO
	{
		/* <DTO_ID:e61aaa4ffc6b211e4c4d69f90c507db9> */
		public override int DTO_ID { get { return 10100000; }}

		////////////////
		//  魔塔世界  //
		////////////////
		/**
		 * 资源类型
		 * 0 金币
		 * 1 钻石
		 * 2 精力
		 * 3 魔塔币
		 * 阅历...
		 */
		[ProtoExField(1)]
		public int __resType__;


		/**
		 * 资源剩余数量
		 */
		[ProtoExField(2)]
		public int __number__;


		/**
		 * 资源恢复数量
		 */
		[ProtoExField(3)]
		public int __recoverNum__;


		/**
		 * 资源上一次恢复时间
		 */
		[ProtoExField(4)]
		public long __lastRecoverAt__;


		/**
		 * 资源恢复点数
		 */
		[ProtoExField(5)]
		public int __recoverPoint__;


		/**
		 * 购买次数
		 */
		[ProtoExField(6)]
		public int __buyTime__;


		/**
		 * 可以购买的最大次数
		 */
		[ProtoExField(7)]
		public int __buyMaxTime__;


		/**
		 * 资源值上限
		 */
		[ProtoExField(9)]
		public int __maxNumber__;


		/**
		 * 资源值累计值
		 */
		[ProtoExField(10)]
		public long __addUpNumber__;


		/**
		 * 资源值下一次恢复时间
		 */
		[ProtoExField(11)]
		public long __nextRcoverTime__;


		/// <summary>
		/// Tags from 100000 upward form the shared change block, kept clear of this entry's own
		/// tags 1 to 11. Each member here matches ResourcesListDTO and RoleDTO in tag and type.
		/// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;


		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;


		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;


		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;


		/// <summary>
		/// Unlike the list members around it, this one holds a single object, as do
		/// ___campaignChapterAlter__, ___game__ and ___castle__, so a reader gets either one value
		/// or null.
		/// </summary>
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


		/// <summary>
		/// Holds bare int values rather than DTO records, as ___shopAlterList__ does further down.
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
		/// The constructor sets nothing, so every list and object member starts null and every
		/// number starts at zero. Readers iterating any list here must test it for null first.
		/// </summary>
		public ResourcesDTO(){}

		/// <summary>
		/// Each property below passes straight through to its field with no checks. A negative
		/// amount, a count above __maxNumber__, or a buy count above __buyMaxTime__ is stored as
		/// given.
		/// </summary>
		public int resType{ 
			get { return __resType__; }
			set { __resType__ = value; }
		}

		public int number{ 
			get { return __number__; }
			set { __number__ = value; }
		}

		public int recoverNum{ 
			get { return __recoverNum__; }
			set { __recoverNum__ = value; }
		}

		/// <summary>
		/// Both time members are long, and this class does no arithmetic on them. Their unit and
		/// starting point are whatever the code that fills them uses.
		/// </summary>
		public long lastRecoverAt{ 
			get { return __lastRecoverAt__; }
			set { __lastRecoverAt__ = value; }
		}

		public int recoverPoint{ 
			get { return __recoverPoint__; }
			set { __recoverPoint__ = value; }
		}

		public int buyTime{ 
			get { return __buyTime__; }
			set { __buyTime__ = value; }
		}

		public int buyMaxTime{ 
			get { return __buyMaxTime__; }
			set { __buyMaxTime__ = value; }
		}

		public int maxNumber{ 
			get { return __maxNumber__; }
			set { __maxNumber__ = value; }
		}

		public long addUpNumber{ 
			get { return __addUpNumber__; }
			set { __addUpNumber__ = value; }
		}

		public long nextRcoverTime{ 
			get { return __nextRcoverTime__; }
			set { __nextRcoverTime__ = value; }
		}

		/// <summary>
		/// The getter returns the stored list itself and the setter keeps the caller's reference
		/// without copying. Edits made through either side are seen by both, and assigning null
		/// clears the member.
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
		/// Last member of the shared block; its tag, 102300, is the highest number used in the
		/// class.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo{ 
			get { return ___unionWarInfo__; }
			set { ___unionWarInfo__ = value; }
		}

	}
	/* </DTO:2> */

}
