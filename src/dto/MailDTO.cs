/*
 * Describes one mail: its id, two long time values, a state code, text content with its content
 * type, an attribute list, attached awards, a claimed flag and a title. After those comes the
 * shared block of optional state-change fields. Tags 1 to 11 hold the mail itself, and fields 8 to
 * 10 are the ones the notes tie to a custom content type. Each public field is paired with a
 * property that only reads and writes it.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// 邮件
	/// </summary>
	[ProtoExContract(10640200)]
	public class MailDTO : DTO, WithAlterDTO {
		
		/// <summary>
		/// id
		/// </summary>
		[ProtoExField(1)]
		public long __mailID__;
		/// <summary>
		/// A plain long with no uniqueness check; two mails with equal ids are stored without
		/// complaint.
		/// </summary>
		public long mailID {
		    get {return __mailID__;}
		    set{__mailID__ = value;}
		}

		/// <summary>
		/// system时间
		/// </summary>
		[ProtoExField(2)]
		public long __time__;
		/// <summary>
		/// Both this value and existTime are longs with no unit stated here. Neither is derived
		/// from or compared with the other in this class.
		/// </summary>
		public long time {
		    get {return __time__;}
		    set{__time__ = value;}
		}

		/// <summary>
		/// 存在時間
		/// </summary>
		[ProtoExField(3)]
		public long __existTime__;
		/// <summary>
		/// Stored as given, so zero or negative values are accepted.
		/// </summary>
		public long existTime {
		    get {return __existTime__;}
		    set{__existTime__ = value;}
		}

		/// <summary>
		/// 邮件状态（0 新邮件 1 已读 2 已领取 3缩略）
		/// </summary>
		[ProtoExField(4)]
		public int __mailState__;
		/// <summary>
		/// Any int is accepted. Nothing here limits the value to the listed codes or enforces an
		/// order, so a change from 0 straight to 2, or back to 0, is stored as given.
		/// </summary>
		public int mailState {
		    get {return __mailState__;}
		    set{__mailState__ = value;}
		}

		/// <summary>
		/// 邮件内容
		/// </summary>
		[ProtoExField(6)]
		public string __content__;
		/// <summary>
		/// Text is stored as a reference, and null is accepted.
		/// </summary>
		public string content {
		    get {return __content__;}
		    set{__content__ = value;}
		}

		/// <summary>
		/// 內容类型
		/// </summary>
		[ProtoExField(7)]
		public int __contentType__;
		/// <summary>
		/// The int that counts as the custom type is not defined here. Changing this value does not
		/// clear or fill attributeList, appendix or gained.
		/// </summary>
		public int contentType {
		    get {return __contentType__;}
		    set{__contentType__ = value;}
		}

		/// <summary>
		/// (內容类型为自制时，用这些字段组合)属性列表
		/// </summary>
		[ProtoExField(8)]
		public List<TextAttributeDTO> __attributeList__;
		/// <summary>
		/// Filled or left null independently of contentType; the list is returned as the same
		/// instance.
		/// </summary>
		public List<TextAttributeDTO> attributeList {
		    get {return __attributeList__;}
		    set{__attributeList__ = value;}
		}

		/// <summary>
		/// (內容类型为自制时，用这些字段组合)获取物品列表
		/// </summary>
		[ProtoExField(9)]
		public AwardListDTO __appendix__;
		/// <summary>
		/// Same AwardListDTO type as _campaignGodAward at tag 100800, but the two fields are
		/// separate.
		/// </summary>
		public AwardListDTO appendix {
		    get {return __appendix__;}
		    set{__appendix__ = value;}
		}

		/// <summary>
		/// (內容类型为自制时，用这些字段组合)是否已领取
		/// </summary>
		[ProtoExField(10)]
		public bool __gained__;
		/// <summary>
		/// Both this flag and mailState code 2 express "claimed", yet nothing here links them, so
		/// each must be set on its own to keep them consistent.
		/// </summary>
		public bool gained {
		    get {return __gained__;}
		    set{__gained__ = value;}
		}
		/// <summary>
		/// 邮件标题
		/// </summary>
		[ProtoExField(11)]
		public string __title__;
		/// <summary>
		/// Tagged 11, after the custom-content fields; null and empty strings are accepted.
		/// </summary>
		public string title {
		    get {return __title__;}
		    set{__title__ = value;}
		}
		/// <summary>
		/// 资源改变。
		/// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>
		/// Start of the shared block at tag 100000; the getter returns the stored list, not a copy.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
		    get {return ___resourcesAlterList__;}
		    set{___resourcesAlterList__ = value;}
		}
		/// <summary>
		/// 将领接收，主要是将领等级升级时候使用。
		/// </summary>
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		/// <summary>
		/// Null and empty lists are both kept as given.
		/// </summary>
		public List<FighterReceiveDTO> _fighterReceiveList {
		    get {return ___fighterReceiveList__;}
		    set{___fighterReceiveList__ = value;}
		}
		/// <summary>
		/// 物品改变
		/// </summary>
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		/// <summary>
		/// Shares the list reference with the caller that assigned it.
		/// </summary>
		public List<GoodsAlterDTO> _goodsAlterList {
		    get {return ___goodsAlterList__;}
		    set{___goodsAlterList__ = value;}
		}
		/// <summary>
		/// 完成了新手任务,最外层View列表。
		/// </summary>
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		/// <summary>
		/// Entries are not checked or deduplicated.
		/// </summary>
		public List<MissionAlterDTO> _missionAlterList {
		    get {return ___missionAlterList__;}
		    set{___missionAlterList__ = value;}
		}
		/// <summary>
		/// Vip改变,如果没有改变就是空的。
		/// </summary>
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		/// <summary>
		/// One VipDTO object per mail.
		/// </summary>
		public VipDTO _vipAlter {
		    get {return ___vipAlter__;}
		    set{___vipAlter__ = value;}
		}
		/// <summary>
		/// 造访这一章时,本章节各章数据更新。
		/// </summary>
		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		/// <summary>
		/// CampaignLevelsDTO list.
		/// </summary>
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
		    get {return ___campaignLevelsAlterList__;}
		    set{___campaignLevelsAlterList__ = value;}
		}
		/// <summary>
		/// 如果有章节间过渡时，要带的关卡信息。
		/// </summary>
		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		/// <summary>
		/// Single chapter object.
		/// </summary>
		public CampaignChapterDTO _campaignChapterAlter {
		    get {return ___campaignChapterAlter__;}
		    set{___campaignChapterAlter__ = value;}
		}
		/// <summary>
		/// 拜神getItem的五个物品外带其他getItem的物品。
		/// </summary>
		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		/// <summary>
		/// Separate from appendix, even though both are AwardListDTO.
		/// </summary>
		public AwardListDTO _campaignGodAward {
		    get {return ___campaignGodAward__;}
		    set{___campaignGodAward__ = value;}
		}
		/// <summary>
		/// 商铺状态修改
		/// </summary>
		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		/// <summary>
		/// ShopStateDTO list; tag 101700 holds ints under the same description.
		/// </summary>
		public List<ShopStateDTO> _shopStateAlterList {
		    get {return ___shopStateAlterList__;}
		    set{___shopStateAlterList__ = value;}
		}
		/// <summary>
		/// 探索收益时,更新当前探索关卡星数与通关状态
		/// </summary>
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		/// <summary>
		/// Type name spelled "Challange".
		/// </summary>
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
		    get {return ___expeditionChallangeLevels__;}
		    set{___expeditionChallangeLevels__ = value;}
		}
		/// <summary>
		/// 图腾秘境更新
		/// </summary>
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		/// <summary>
		/// Assignment replaces the previous reference.
		/// </summary>
		public TotemSecretDTO _totemSecretUpdate {
		    get {return ___totemSecretUpdate__;}
		    set{___totemSecretUpdate__ = value;}
		}
		/// <summary>
		/// 将领接收经验，主要使用在竞技场之类的非玩家自主的战斗结果
		/// </summary>
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		/// <summary>
		/// Distinct from the FighterReceiveDTO list at tag 100100.
		/// </summary>
		public List<FighterReceiveExpDTO> _receiveExps {
		    get {return ___receiveExps__;}
		    set{___receiveExps__ = value;}
		}
		/// <summary>
		/// 競技場排名變動
		/// </summary>
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		/// <summary>
		/// Type spelled ColosseoRankAlertDTO.
		/// </summary>
		public ColosseoRankAlertDTO _colosseoRankAlter {
		    get {return ___colosseoRankAlter__;}
		    set{___colosseoRankAlter__ = value;}
		}
		/// <summary>
		/// 新郵件
		/// </summary>
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		/// <summary>
		/// NewMailDTO is a different type from this MailDTO class.
		/// </summary>
		public NewMailDTO _newMail {
		    get {return ___newMail__;}
		    set{___newMail__ = value;}
		}
		/// <summary>
		/// trial状态change
		/// </summary>
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		/// <summary>
		/// TrialDTO list stored by reference.
		/// </summary>
		public List<TrialDTO> _trialAlterList {
		    get {return ___trialAlterList__;}
		    set{___trialAlterList__ = value;}
		}
		/// <summary>
		/// function开启
		/// </summary>
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		/// <summary>
		/// Integers with no meaning defined here.
		/// </summary>
		public List<int> _openFuncSysList {
		    get {return ___openFuncSysList__;}
		    set{___openFuncSysList__ = value;}
		}
		/// <summary>
		/// 商铺状态修改
		/// </summary>
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		/// <summary>
		/// Int list, not ShopStateDTO objects.
		/// </summary>
		public List<int> _shopAlterList {
		    get {return ___shopAlterList__;}
		    set{___shopAlterList__ = value;}
		}
		/// <summary>
		/// 主角状态改变
		/// </summary>
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		/// <summary>
		/// FightStatusChangeDTO list, no copying.
		/// </summary>
		public List<FightStatusChangeDTO> _fightStatusChangeList {
		    get {return ___fightStatusChangeList__;}
		    set{___fightStatusChangeList__ = value;}
		}
		/// <summary>
		/// exploration状态更新
		/// </summary>
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		/// <summary>
		/// Single TeamInfoDTO.
		/// </summary>
		public TeamInfoDTO _expeditionTeamStatusAlter {
		    get {return ___expeditionTeamStatusAlter__;}
		    set{___expeditionTeamStatusAlter__ = value;}
		}
		/// <summary>
		/// game状态更新
		/// </summary>
		[ProtoExField(102000)]
		public GameDTO ___game__;
		/// <summary>
		/// Single GameDTO, null accepted.
		/// </summary>
		public GameDTO _game {
		    get {return ___game__;}
		    set{___game__ = value;}
		}
		/// <summary>
		/// payPlan更新
		/// </summary>
		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		/// <summary>
		/// PayPlanDTO list shared by reference.
		/// </summary>
		public List<PayPlanDTO> _payPlanAlterList {
		    get {return ___payPlanAlterList__;}
		    set{___payPlanAlterList__ = value;}
		}
		/// <summary>
		/// 城堡change
		/// </summary>
		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		/// <summary>
		/// One UnionCastleDTO.
		/// </summary>
		public UnionCastleDTO _castle {
		    get {return ___castle__;}
		    set{___castle__ = value;}
		}
		/// <summary>
		/// union战争info
		/// </summary>
		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		/// <summary>
		/// Highest shared tag, 102300.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo {
		    get {return ___unionWarInfo__;}
		    set{___unionWarInfo__ = value;}
		}
		/// <summary>
		/// Returns the same literal as the ProtoExContract attribute above the class; changing one
		/// without the other leaves the two numbers out of step.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10640200;
			}
		}
	}
}
