/*
 * Bundles two rankings of LuckyGuyDTO entries, one for the previous round and one for the current
 * round, with the same block of optional state-change fields the other classes carry. Each list
 * entry is a whole LuckyGuyDTO, so every entry also has its own alteration block besides rank,
 * name and awards. Every public field has a property that only reads and writes it, so either name
 * reaches the same storage. Rankings use tags 1 and 2, and the shared fields start at 100000.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// 天降横財,彩金!玩家領getItem排名 
	/// </summary>
	[ProtoExContract(10470200)]
	public class LuckyGuyRankDTO : DTO, WithAlterDTO {
		
		/// <summary>
		/// 上一期getItem排行榜
		/// </summary>
		[ProtoExField(1)]
		public List<LuckyGuyDTO> __lastLuckyGuyList__;
		/// <summary>
		/// The list instance is stored and returned unchanged. Its order and ranks are whatever the
		/// producer supplied, since nothing here sorts entries or checks them for duplicates.
		/// </summary>
		public List<LuckyGuyDTO> lastLuckyGuyList {
		    get {return __lastLuckyGuyList__;}
		    set{__lastLuckyGuyList__ = value;}
		}

		/// <summary>
		/// getItem排行榜
		/// </summary>
		[ProtoExField(2)]
		public List<LuckyGuyDTO> __luckyGuyList__;
		/// <summary>
		/// Independent of lastLuckyGuyList: the same LuckyGuyDTO reference may sit in both lists,
		/// and changing it through one list shows through the other.
		/// </summary>
		public List<LuckyGuyDTO> luckyGuyList {
		    get {return __luckyGuyList__;}
		    set{__luckyGuyList__ = value;}
		}
		/// <summary>
		/// 资源改变。
		/// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		/// <summary>
		/// Start of the shared block at tag 100000. The getter returns the stored list rather than
		/// a copy.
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
		/// Holds the list by reference, so edits by the caller after assignment appear here too.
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
		/// One VipDTO object, not a list.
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
		/// Element type is CampaignLevelsDTO, used as is.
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
		/// Single chapter object alongside the levels list at tag 100500.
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
		/// Separate from any award lists inside the ranking entries; filling this one leaves theirs
		/// untouched.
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
		/// Carries ShopStateDTO objects; _shopAlterList at tag 101700 shares the description but
		/// holds ints.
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
		/// Type name keeps the spelling "Challange".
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
		/// Assigning replaces the previous TotemSecretDTO reference outright.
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
		/// FighterReceiveExpDTO list, distinct from the FighterReceiveDTO list at tag 100100.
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
		/// Declared type is ColosseoRankAlertDTO, spelled with "Alert".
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
		/// NewMailDTO, a different type from MailDTO.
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
		/// Bare integers whose meaning is not defined here.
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
		/// FightStatusChangeDTO list, no copying on get or set.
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
		/// A single TeamInfoDTO.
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
		/// A single GameDTO, with no null check.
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
		/// PayPlanDTO list shared with whoever assigned it.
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
		/// One UnionCastleDTO reference.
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
		/// Highest tag in the shared block, 102300.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo {
		    get {return ___unionWarInfo__;}
		    set{___unionWarInfo__ = value;}
		}
		/// <summary>
		/// Must stay equal to the ProtoExContract number on this class; both are literals, so a
		/// change to one needs the same change to the other.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10470200;
			}
		}
	}
}
