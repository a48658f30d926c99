/*
 * Defines a serializable container that holds an int count, a text key and a set of optional
 * change records, each a list or a single object of another DTO type. All values live in public
 * fields carrying ProtoExField attributes with Tag numbers. Each field is mirrored by a property
 * that gets and sets it directly, with no validation and no copying. The class derives from DTO,
 * implements WithAlterDTO, and reports its type number through DTO_ID. Which records are filled in
 * is left entirely to the code that creates or reads an instance.
 */
using bralania.core;

namespace dto
{

	/// <summary>
	/// ProtoExContract receives 10530411, the same value DTO_ID returns at the end of the class.
	/// Change both together.
	/// </summary>
	[ProtoExContract( 10530411 )]
	public class TextNumberDTO : DTO, WithAlterDTO
	{

		/// <summary>
		/// The constructor is empty, so a new instance has num at 0 and all strings, lists and
		/// objects at null.
		/// </summary>
		public TextNumberDTO()
		{
		}

		#region FIELD ID = 3
		/// <summary>
		/// Tag 3 holds an int count. No bound is applied, so zero, negative and very large values
		/// are stored unchanged.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 3, IsReference = false )]
		public int __num__;

		#region HANDLER 

		/// <summary>
		/// This property passes straight through to __num__. Setting the field or the property has
		/// the same effect.
		/// </summary>
		public int num {

			get { return __num__; }
			set { __num__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 200000
		/// <summary>
		/// The key field is declared second but has the highest tag, 200000, so tag order and
		/// declaration order differ. It starts as null.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 200000, IsReference = false )]
		public string __key__;

		#region HANDLER 

		public string key {

			get { return __key__; }
			set { __key__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100000
		/// <summary>
		/// This change list, like every list in the class, is null until assigned. Null and empty
		/// are distinct states that callers must handle separately.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100000, IsReference = false )]
		public System.Collections.Generic.List<ResourcesAlterDTO > ___resourcesAlterList__;

		#region HANDLER 

		/**
		 * 资源变化结构
		 */
		public System.Collections.Generic.List<ResourcesAlterDTO > _resourcesAlterList {

			// The getter returns the stored list itself, so changes made through it land in this
			// DTO.
			get { return ___resourcesAlterList__; }
			// The setter stores the caller's reference, not a copy. The caller and this object
			// then share the list.
			set { ___resourcesAlterList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100100
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100100, IsReference = false )]
		public System.Collections.Generic.List<FighterReceiveDTO > ___fighterReceiveList__;

		#region HANDLER 

		/**
		 * 武将获得数据结构
		 */
		public System.Collections.Generic.List<FighterReceiveDTO > _fighterReceiveList {

			get { return ___fighterReceiveList__; }
			set { ___fighterReceiveList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100200
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100200, IsReference = false )]
		public System.Collections.Generic.List<GoodsAlterDTO > ___goodsAlterList__;

		#region HANDLER 

		/**
		 * 物品更新返回值
		 */
		public System.Collections.Generic.List<GoodsAlterDTO > _goodsAlterList {

			get { return ___goodsAlterList__; }
			set { ___goodsAlterList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100300
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100300, IsReference = false )]
		public System.Collections.Generic.List<MissionAlterDTO > ___missionAlterList__;

		#region HANDLER 

		/**
		 * 任务更新结构
		 */
		public System.Collections.Generic.List<MissionAlterDTO > _missionAlterList {

			get { return ___missionAlterList__; }
			set { ___missionAlterList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100400
		/// <summary>
		/// This field holds a single VipDTO rather than a list. It stays null when unset.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100400, IsReference = false )]
		public VipDTO ___vipAlter__;

		#region HANDLER 

		/// <summary>
		/// This property is a direct wrapper over ___vipAlter__. Assigning null clears it.
		/// </summary>
		public VipDTO _vipAlter {

			get { return ___vipAlter__; }
			set { ___vipAlter__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100500
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100500, IsReference = false )]
		public System.Collections.Generic.List<CampaignLevelsDTO > ___campaignLevelsAlterList__;

		#region HANDLER 

		/**
		 * 战役关卡数量变化列表
		 */
		public System.Collections.Generic.List<CampaignLevelsDTO > _campaignLevelsAlterList {

			get { return ___campaignLevelsAlterList__; }
			set { ___campaignLevelsAlterList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100700
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100700, IsReference = false )]
		public CampaignChapterDTO ___campaignChapterAlter__;

		#region HANDLER 

		/**
		 * 战役章节
		 */
		public CampaignChapterDTO _campaignChapterAlter {

			get { return ___campaignChapterAlter__; }
			set { ___campaignChapterAlter__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100800
		/// <summary>
		/// This field holds one AwardListDTO object, not a List, although most fields in this range
		/// are lists.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100800, IsReference = false )]
		public AwardListDTO ___campaignGodAward__;

		#region HANDLER 

		/**
		 * 战役天神奖励级别
		 */
		public AwardListDTO _campaignGodAward {

			get { return ___campaignGodAward__; }
			set { ___campaignGodAward__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 100900
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 100900, IsReference = false )]
		public System.Collections.Generic.List<ShopStateDTO > ___shopStateAlterList__;

		#region HANDLER 

		/**
		 * 商城变化
		 */
		public System.Collections.Generic.List<ShopStateDTO > _shopStateAlterList {

			get { return ___shopStateAlterList__; }
			set { ___shopStateAlterList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101000
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101000, IsReference = false )]
		public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO > ___expeditionChallangeLevels__;

		#region HANDLER 

		/**
		 * 远征突破进度
		 */
		public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO > _expeditionChallangeLevels {

			get { return ___expeditionChallangeLevels__; }
			set { ___expeditionChallangeLevels__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101100
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101100, IsReference = false )]
		public TotemSecretDTO ___totemSecretUpdate__;

		#region HANDLER 

		/**
		 * 图腾秘宝
		 */
		public TotemSecretDTO _totemSecretUpdate {

			get { return ___totemSecretUpdate__; }
			set { ___totemSecretUpdate__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101200
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101200, IsReference = false )]
		public System.Collections.Generic.List<FighterReceiveExpDTO > ___receiveExps__;

		#region HANDLER 

		/**
		 * 接收武将经验
		 */
		public System.Collections.Generic.List<FighterReceiveExpDTO > _receiveExps {

			get { return ___receiveExps__; }
			set { ___receiveExps__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101300
		/// <summary>
		/// This field holds a single object. The property stores and returns the same reference, so
		/// outside changes to it are visible here.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101300, IsReference = false )]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;

		#region HANDLER 

		/**
		 * 角斗场排名变化
		 */
		public ColosseoRankAlertDTO _colosseoRankAlter {

			get { return ___colosseoRankAlter__; }
			set { ___colosseoRankAlter__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101400
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101400, IsReference = false )]
		public NewMailDTO ___newMail__;

		#region HANDLER 

		/**
		 * 新邮件
		 */
		public NewMailDTO _newMail {

			get { return ___newMail__; }
			set { ___newMail__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101500
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101500, IsReference = false )]
		public System.Collections.Generic.List<TrialDTO > ___trialAlterList__;

		#region HANDLER 

		/**
		 * 天图变化信息
		 */
		public System.Collections.Generic.List<TrialDTO > _trialAlterList {

			get { return ___trialAlterList__; }
			set { ___trialAlterList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101600
		/// <summary>
		/// This list holds plain ints with no meaning or range defined in this class. Duplicates
		/// and any order are kept as supplied.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101600, IsReference = false )]
		public System.Collections.Generic.List<int > ___openFuncSysList__;

		#region HANDLER 

		/**
		 * 新开启的系统
		 */
		public System.Collections.Generic.List<int > _openFuncSysList {

			get { return ___openFuncSysList__; }
			set { ___openFuncSysList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101700
		/// <summary>
		/// This field shares the List&lt;int&gt; type with ___openFuncSysList__. It is
		/// distinguished only by its name and by tag 101700 versus 101600.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101700, IsReference = false )]
		public System.Collections.Generic.List<int > ___shopAlterList__;

		#region HANDLER 

		/**
		 * 商店数据变化
		 */
		public System.Collections.Generic.List<int > _shopAlterList {

			get { return ___shopAlterList__; }
			set { ___shopAlterList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101800
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101800, IsReference = false )]
		public System.Collections.Generic.List<FightStatusChangeDTO > ___fightStatusChangeList__;

		#region HANDLER 

		/**
		 * 战斗目标无效提示
		 */
		public System.Collections.Generic.List<FightStatusChangeDTO > _fightStatusChangeList {

			get { return ___fightStatusChangeList__; }
			set { ___fightStatusChangeList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 101900
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 101900, IsReference = false )]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;

		#region HANDLER 

		/**
		 * 远征我的队伍变化
		 */
		public TeamInfoDTO _expeditionTeamStatusAlter {

			get { return ___expeditionTeamStatusAlter__; }
			set { ___expeditionTeamStatusAlter__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 102000
		/// <summary>
		/// The GameDTO is kept by reference. Assigning it does not copy the object.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 102000, IsReference = false )]
		public GameDTO ___game__;

		#region HANDLER 

		/**
		 * 游戏玩家信息
		 */
		public GameDTO _game {

			get { return ___game__; }
			set { ___game__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 102100
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 102100, IsReference = false )]
		public System.Collections.Generic.List<PayPlanDTO > ___payPlanAlterList__;

		#region HANDLER 

		/**
		 * 订单
		 */
		public System.Collections.Generic.List<PayPlanDTO > _payPlanAlterList {

			get { return ___payPlanAlterList__; }
			set { ___payPlanAlterList__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 102200
		/// <summary>
		/// This field holds a single UnionCastleDTO under tag 102200 and is null until set.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 102200, IsReference = false )]
		public UnionCastleDTO ___castle__;

		#region HANDLER 

		/// <summary>
		/// The property reads and writes ___castle__ without any checks.
		/// </summary>
		public UnionCastleDTO _castle {

			get { return ___castle__; }
			set { ___castle__  = value; }

		}

		#endregion

		#endregion

		#region FIELD ID = 102300
		/// <summary>
		/// Tag 102300 is the highest tag among the change fields in this class.
		/// </summary>
		[ProtoExField( NeedVerify = false, PropertySpecified = false, Tag = 102300, IsReference = false )]
		public UnionWarInfoDTO ___unionWarInfo__;

		#region HANDLER 

		/**
		 * 联盟战告警
		 */
		public UnionWarInfoDTO _unionWarInfo {

			get { return ___unionWarInfo__; }
			set { ___unionWarInfo__  = value; }

		}

		#endregion

		#endregion

		/// <summary>
		/// This property returns the constant 10530411 no matter what the fields contain, so every
		/// instance reports the same id.
		/// </summary>
		public override int DTO_ID { get { return 10530411; } }

	}

}
