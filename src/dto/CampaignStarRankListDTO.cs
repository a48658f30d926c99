using System.Collections.Generic;
using bralania.core;

namespace dto
{
	/// <summary>
	/// The contract number here must match the value DTO_ID returns, 10330600. Keep the two in step
	/// when either one changes. Fields 1 to 3 carry the star ranking, and fields from 100000 up
	/// carry the update blocks that every message in these files shares.
	/// </summary>
	[ProtoExContract(10330600)]	
	public class CampaignStarRankListDTO : DTO, WithAlterDTO
	{


		/// <summary>
		/// 总星数
		 /// </summary>
		[ProtoExField(1)]
		public int __totalStar__;

		/// <summary>
		/// 关卡
		 /// </summary>
		[ProtoExField(2)]
		public int __hightestLevelsItemID__;

		/// <summary>
		/// 排行榜信息
		 /// </summary>
		[ProtoExField(3)]
		public RanklistDTO __rankList__;





		/// <summary>
		/// 资源更新信息
		 /// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;

		/// <summary>
		/// 武将领取
		 /// </summary>
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;

		/// <summary>
		/// 道具信息更新
		 /// </summary>
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;

		/// <summary>
		/// 任务信息更新
		 /// </summary>
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;

		/// <summary>
		/// vip变化
		 /// </summary>
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;

		/// <summary>
		/// 领取奖励的关卡
		 /// </summary>
		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

		/// <summary>
		/// 领取奖励的章节
		 /// </summary>
		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;

		/// <summary>
		/// 帝释天抽奖结果
		 /// </summary>
		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;

		/// <summary>
		/// shopstate变化
		 /// </summary>
		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;

		/// <summary>
		/// 挂机结算结果
		 /// </summary>
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

		/// <summary>
		/// 真印关卡变化
		 /// </summary>
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;

		/// <summary>
		/// 武将领取经验
		 /// </summary>
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;

		/// <summary>
		/// 兵临城下排行榜
		 /// </summary>
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;

		/// <summary>
		/// 是否有新邮件
		 /// </summary>
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;

		/// <summary>
		/// 角色试炼副本数据
		 /// </summary>
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;

		/// <summary>
		/// 开启的功能系统
		 /// </summary>
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;

		/// <summary>
		/// 开启的商店
		 /// </summary>
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;

		/// <summary>
		/// 挂机上阵武将
		 /// </summary>
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;

		/// <summary>
		/// 上阵队伍
		 /// </summary>
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;

		/// <summary>
		/// 社团争霸活动信息
		 /// </summary>
		[ProtoExField(102000)]
		public GameDTO ___game__;

		/// <summary>
		/// 充值信息
		 /// </summary>
		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;

		/// <summary>
		/// 王庭
		 /// </summary>
		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;

		/// <summary>
		/// 社战
		 /// </summary>
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;

		/// <summary>
		/// The constructor sets nothing, so every list and object field starts as null and every
		/// int starts at 0. Readers must null-check any field a message may not have set.
		/// </summary>
		public CampaignStarRankListDTO() {}
		///<summary>
		///总星数
		/// </summary>
		public int totalStar {
			// This getter returns the stored field as it is, with no default and no bound. A total
			// of 0 reads the same as a total that was never set.
			get{ return __totalStar__; }
			set{ __totalStar__ = value;}
		}

		///<summary>
		///关卡
		/// </summary>
		public int hightestLevelsItemID {
			// The getter uses the field name as spelled. Renaming the field does not change field
			// number 2, but any code that reads it by name would break.
			get{ return __hightestLevelsItemID__; }
			set{ __hightestLevelsItemID__ = value;}
		}

		///<summary>
		///排行榜信息
		/// </summary>
		public RanklistDTO rankList {
			// This can be null whenever no ranking object was assigned, because nothing in this
			// class creates one.
			get{ return __rankList__; }
			set{ __rankList__ = value;}
		}



		///<summary>
		///资源更新信息
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			// Update blocks start at number 100000 and go up in steps of 100, with 100600 unused,
			// so they stay apart from the message's own low-numbered fields. Reusing or
			// renumbering one of these numbers would make the same slot mean different things in
			// different messages.
			get{ return ___resourcesAlterList__; }
			set{ ___resourcesAlterList__ = value;}
		}

		///<summary>
		///武将领取
		/// </summary>
		public List<FighterReceiveDTO> _fighterReceiveList {
			get{ return ___fighterReceiveList__; }
			set{ ___fighterReceiveList__ = value;}
		}

		///<summary>
		///道具信息更新
		/// </summary>
		public List<GoodsAlterDTO> _goodsAlterList {
			get{ return ___goodsAlterList__; }
			set{ ___goodsAlterList__ = value;}
		}

		///<summary>
		///任务信息更新
		/// </summary>
		public List<MissionAlterDTO> _missionAlterList {
			get{ return ___missionAlterList__; }
			set{ ___missionAlterList__ = value;}
		}

		///<summary>
		///vip变化
		/// </summary>
		public VipDTO _vipAlter {
			get{ return ___vipAlter__; }
			set{ ___vipAlter__ = value;}
		}

		///<summary>
		///领取奖励的关卡
		/// </summary>
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get{ return ___campaignLevelsAlterList__; }
			set{ ___campaignLevelsAlterList__ = value;}
		}

		///<summary>
		///领取奖励的章节
		/// </summary>
		public CampaignChapterDTO _campaignChapterAlter {
			get{ return ___campaignChapterAlter__; }
			set{ ___campaignChapterAlter__ = value;}
		}

		///<summary>
		///帝释天抽奖结果
		/// </summary>
		public AwardListDTO _campaignGodAward {
			get{ return ___campaignGodAward__; }
			set{ ___campaignGodAward__ = value;}
		}

		///<summary>
		///shopstate变化
		/// </summary>
		public List<ShopStateDTO> _shopStateAlterList {
			get{ return ___shopStateAlterList__; }
			set{ ___shopStateAlterList__ = value;}
		}

		///<summary>
		///挂机结算结果
		/// </summary>
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get{ return ___expeditionChallangeLevels__; }
			set{ ___expeditionChallangeLevels__ = value;}
		}

		///<summary>
		///真印关卡变化
		/// </summary>
		public TotemSecretDTO _totemSecretUpdate {
			get{ return ___totemSecretUpdate__; }
			set{ ___totemSecretUpdate__ = value;}
		}

		///<summary>
		///武将领取经验
		/// </summary>
		public List<FighterReceiveExpDTO> _receiveExps {
			get{ return ___receiveExps__; }
			set{ ___receiveExps__ = value;}
		}

		///<summary>
		///兵临城下排行榜
		/// </summary>
		public ColosseoRankAlertDTO _colosseoRankAlter {
			get{ return ___colosseoRankAlter__; }
			set{ ___colosseoRankAlter__ = value;}
		}

		///<summary>
		///是否有新邮件
		/// </summary>
		public NewMailDTO _newMail {
			get{ return ___newMail__; }
			set{ ___newMail__ = value;}
		}

		///<summary>
		///角色试炼副本数据
		/// </summary>
		public List<TrialDTO> _trialAlterList {
			get{ return ___trialAlterList__; }
			set{ ___trialAlterList__ = value;}
		}

		///<summary>
		///开启的功能系统
		/// </summary>
		public List<int> _openFuncSysList {
			get{ return ___openFuncSysList__; }
			set{ ___openFuncSysList__ = value;}
		}

		///<summary>
		///开启的商店
		/// </summary>
		public List<int> _shopAlterList {
			get{ return ___shopAlterList__; }
			set{ ___shopAlterList__ = value;}
		}

		///<summary>
		///挂机上阵武将
		/// </summary>
		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get{ return ___fightStatusChangeList__; }
			set{ ___fightStatusChangeList__ = value;}
		}

		///<summary>
		///上阵队伍
		/// </summary>
		public TeamInfoDTO _expeditionTeamStatusAlter {
			get{ return ___expeditionTeamStatusAlter__; }
			set{ ___expeditionTeamStatusAlter__ = value;}
		}

		///<summary>
		///社团争霸活动信息
		/// </summary>
		public GameDTO _game {
			get{ return ___game__; }
			set{ ___game__ = value;}
		}

		///<summary>
		///充值信息
		/// </summary>
		public List<PayPlanDTO> _payPlanAlterList {
			get{ return ___payPlanAlterList__; }
			set{ ___payPlanAlterList__ = value;}
		}

		///<summary>
		///王庭
		/// </summary>
		public UnionCastleDTO _castle {
			get{ return ___castle__; }
			set{ ___castle__ = value;}
		}

		///<summary>
		///社战
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo {
			get{ return ___unionWarInfo__; }
			set{ ___unionWarInfo__ = value;}
		}


		/// <summary>
		/// The DTO_ID getter returns the same number as the class attribute. If the two drift
		/// apart, this type is identified one way by its contract and another way by DTO_ID.
		/// </summary>
		override public int DTO_ID {
			get { return 10330600; }
		}

	}


}
