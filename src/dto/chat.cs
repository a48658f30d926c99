using System.Collections.Generic;
using bralania.core;

namespace dto
{
	/// <summary>
	/// 聊天频道信息
	 /// </summary>
	[ProtoExContract(10530100)]	
	public class ChannelDTO : DTO, WithAlterDTO
	{


		/// <summary>
		/// 聊天频道ID
		 /// </summary>
		[ProtoExField(1)]
		public int __typeID__;

		/// <summary>
		/// 聊天内容
		 /// </summary>
		[ProtoExField(2)]
		public List<ChatDTO> __chatList__;

		/// <summary>
		/// 频道最新更新时间
		 /// </summary>
		[ProtoExField(3)]
		public long __time__;

		/// <summary>
		/// 聊天最新更新时间
		 /// </summary>
		[ProtoExField(4)]
		public long __chatNewRecordTime__;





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
		/// The constructor leaves chatList and every update field null. Code that adds messages to
		/// a channel has to create the list first.
		/// </summary>
		public ChannelDTO() {}
		///<summary>
		///聊天频道ID
		/// </summary>
		public int typeID {
			// The channel ID is a plain int with no range check. The value 0 cannot be told apart
			// from an unset ID.
			get{ return __typeID__; }
			set{ __typeID__ = value;}
		}

		///<summary>
		///聊天内容
		/// </summary>
		public List<ChatDTO> chatList {
			// The getter hands out the stored list itself, not a copy. Adding to it or clearing it
			// changes this channel object directly, and two channels given the same list share
			// every change. If nothing was assigned, this is null, not empty.
			get{ return __chatList__; }
			set{ __chatList__ = value;}
		}

		///<summary>
		///频道最新更新时间
		/// </summary>
		public long time {
			// This is the channel's own update time, field 3, kept apart from chatNewRecordTime,
			// field 4. The two can hold different values, so comparing one with the other is not a
			// check that they agree. Both are long, and 0 is the value before anything is set.
			get{ return __time__; }
			set{ __time__ = value;}
		}

		///<summary>
		///聊天最新更新时间
		/// </summary>
		public long chatNewRecordTime {
			// This is the latest chat record time, stored as its own field and never worked out
			// from chatList. Nothing here keeps it equal to the newest ChatDTO.time in the list,
			// so whoever fills the list must update it too.
			get{ return __chatNewRecordTime__; }
			set{ __chatNewRecordTime__ = value;}
		}



		///<summary>
		///资源更新信息
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			// The shared update blocks repeat the same numbers and types as in
			// CampaignStarRankListDTO, from 100000 to 102300 with 100600 unused. A channel message
			// can carry resource, item, mission, VIP, mail, shop and team updates just like the
			// others. Changing a number or a type in only one class would make these messages
			// disagree.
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
		/// This must stay equal to the contract number on ChannelDTO, 10530100. ChatDTO uses
		/// 10530200, the next number in the same series, so these two types cannot share an ID.
		/// </summary>
		override public int DTO_ID {
			get { return 10530100; }
		}

	}

	/// <summary>
	/// 聊天记录信息
	 /// </summary>
	[ProtoExContract(10530200)]	
	public class ChatDTO : DTO, WithAlterDTO
	{


		/// <summary>
		/// 说话者ID
		 /// </summary>
		[ProtoExField(1)]
		public long __speakerID__;

		/// <summary>
		/// 说话者名称
		 /// </summary>
		[ProtoExField(2)]
		public string __speakerName__;

		/// <summary>
		/// 说话时间
		 /// </summary>
		[ProtoExField(3)]
		public long __time__;

		/// <summary>
		/// 聊天内容
		 /// </summary>
		[ProtoExField(4)]
		public string __content__;

		/// <summary>
		/// 说话者类型
		 /// </summary>
		[ProtoExField(5)]
		public int __speakerType__;

		/// <summary>
		/// 聊天类型
		 /// </summary>
		[ProtoExField(6)]
		public int __contentType__;

		/// <summary>
		/// 富文本样式列表
		 /// </summary>
		[ProtoExField(7)]
		public List<TextAttributeDTO> __attributeList__;

		/// <summary>
		/// 头像信息
		 /// </summary>
		[ProtoExField(8)]
		public int __speakerHead__;

		/// <summary>
		/// vip等级信息
		 /// </summary>
		[ProtoExField(9)]
		public int __speakerVipLevel__;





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
		/// Every string, list and update field starts null, and every number starts at 0. A chat
		/// record built here and never filled has a null speakerName and content, not empty
		/// strings.
		/// </summary>
		public ChatDTO() {}
		///<summary>
		///说话者ID
		/// </summary>
		public long speakerID {
			// The speaker ID is a long, while the channel ID in ChannelDTO is an int. Do not store
			// one in the other's type without a range check.
			get{ return __speakerID__; }
			set{ __speakerID__ = value;}
		}

		///<summary>
		///说话者名称
		/// </summary>
		public string speakerName {
			// This returns the stored string unchanged and can be null. The setter does no
			// trimming or length check.
			get{ return __speakerName__; }
			set{ __speakerName__ = value;}
		}

		///<summary>
		///说话时间
		/// </summary>
		public long time {
			// This is the message's own time, field 3, and it is separate from both time fields on
			// ChannelDTO. Sorting a channel's messages has to use this value, since chatList keeps
			// whatever order it was given.
			get{ return __time__; }
			set{ __time__ = value;}
		}

		///<summary>
		///聊天内容
		/// </summary>
		public string content {
			// Content is stored as given and can be null. Its styling is kept separately in
			// attributeList, field 7, so changing the text does not update those entries.
			get{ return __content__; }
			set{ __content__ = value;}
		}

		///<summary>
		///说话者类型
		/// </summary>
		public int speakerType {
			// This is a plain int code with no check. Its allowed values are not limited here, so
			// 0 can be an unset field as well as a real value.
			get{ return __speakerType__; }
			set{ __speakerType__ = value;}
		}

		///<summary>
		///聊天类型
		/// </summary>
		public int contentType {
			// Like speakerType, this int is not checked here. It is stored apart from the content
			// itself, so the two can disagree if only one is set.
			get{ return __contentType__; }
			set{ __contentType__ = value;}
		}

		///<summary>
		///富文本样式列表
		/// </summary>
		public List<TextAttributeDTO> attributeList {
			// This hands out the stored list, not a copy, and it is null unless it was assigned.
			// Its entries relate to content, and nothing here checks that they still fit the text
			// after the content changes.
			get{ return __attributeList__; }
			set{ __attributeList__ = value;}
		}

		///<summary>
		///头像信息
		/// </summary>
		public int speakerHead {
			// The speaker's head is kept as an int and not as an object, so 0 is both the default
			// and a possible value.
			get{ return __speakerHead__; }
			set{ __speakerHead__ = value;}
		}

		///<summary>
		///vip等级信息
		/// </summary>
		public int speakerVipLevel {
			// This copies the speaker's VIP level at the time the message was made. It is separate
			// from the _vipAlter update block, which carries VIP changes.
			get{ return __speakerVipLevel__; }
			set{ __speakerVipLevel__ = value;}
		}



		///<summary>
		///资源更新信息
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			// The shared update blocks begin here. They are the same as on the two classes above
			// and use the same field numbers, so update handling can treat all three message types
			// alike.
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
		/// This must equal 10530200, the contract number on ChatDTO. It must also stay different
		/// from ChannelDTO's 10530100, since a ChannelDTO carries ChatDTO entries.
		/// </summary>
		override public int DTO_ID {
			get { return 10530200; }
		}

	}


}
