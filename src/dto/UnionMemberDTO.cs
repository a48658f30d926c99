/*
 * Carries a flat record of scalar and string fields tagged with small ProtoExField numbers,
 * followed by a block of nullable attachment fields tagged from 100000 upward. Each public field
 * is paired with a property whose getter returns that field and whose setter overwrites it, so
 * field and property are the same storage and code may use either. Nothing is computed, copied or
 * validated: the empty constructor leaves numeric fields at zero and every string, list and nested
 * DTO at null. DTO_ID reports the same number that the ProtoExContract attribute on the class
 * carries.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
	/// <summary>
	/// The contract number here and the literal returned by DTO_ID at the end of the class are
	/// written separately. Both are 10660100 and must be edited together to stay equal.
	/// </summary>
	[ProtoExContract(10660100)]
    public class UnionMemberDTO :  DTO,WithAlterDTO{

        #region __unionPositionID__ : 军团职位
        /// <summary>
        /// Tags in this scalar block rise with declaration order but skip 1, 3, 4, 8 and 9. A new
        /// field needs a number not already used anywhere in the class, including the attachment
        /// block, so that no two fields share a tag.
        /// </summary>
        [ProtoExField(2)]
        public int __unionPositionID__;

        /// <summary>
        /// Like every property in this class, this is a pure pass-through with no range check: any
        /// int, including zero and negative values, is stored as given.
        /// </summary>
        public int unionPositionID
        {
			get
			{
				return __unionPositionID__;
			}
            set
            {
                __unionPositionID__ = value;
            }
        }
        #endregion

        #region __unionContribution__ : 军团贡献
        /// <summary>
        /// Stored as long rather than int, so values past int's limit of 2,147,483,647 fit; for
        /// example, 3,000,000,000 set through the property reads back unchanged.
        /// </summary>
        [ProtoExField(5)]
        public long __unionContribution__;

        public long unionContribution
        {
			get
			{
				return __unionContribution__;
			}
            set
            {
                __unionContribution__ = value;
            }
        }
        #endregion

        #region __offLineTime__ : 离线时间
        /// <summary>
        /// A raw long with no unit conversion in this class; readers get back exactly the number
        /// the writer stored, so both sides must agree on its scale.
        /// </summary>
        [ProtoExField(6)]
        public long __offLineTime__;

        public long offLineTime
        {
			get
			{
				return __offLineTime__;
			}
            set
            {
                __offLineTime__ = value;
            }
        }
        #endregion

        #region __coloseoRank__ : 竞技场积分
        /// <summary>
        /// This int is independent of the ColosseoRankAlertDTO field tagged 101300 further down,
        /// and setting one never updates the other.
        /// </summary>
        [ProtoExField(7)]
        public int __coloseoRank__;

        public int coloseoRank
        {
			get
			{
				return __coloseoRank__;
			}
            set
            {
                __coloseoRank__ = value;
            }
        }
        #endregion

        #region __vipLevel__ : vip等级
        [ProtoExField(10)]
        public int __vipLevel__;

        public int vipLevel
        {
			get
			{
				return __vipLevel__;
			}
            set
            {
                __vipLevel__ = value;
            }
        }
        #endregion

        #region __power__ : 最强战力
        /// <summary>
        /// Because this is an int, a sum above 2,147,483,647 computed in unchecked arithmetic wraps
        /// to a negative value before it reaches this field, and the setter accepts it as is.
        /// </summary>
        [ProtoExField(11)]
        public int __power__;

        public int power
        {
			get
			{
				return __power__;
			}
            set
            {
                __power__ = value;
            }
        }
        #endregion

        #region __lastBuildTime__ : 最后一次建设时间
        /// <summary>
        /// Like offLineTime, a bare long whose meaning rests wholly on the code that fills it; a
        /// value that was never set reads as 0.
        /// </summary>
        [ProtoExField(12)]
        public long __lastBuildTime__;

        public long lastBuildTime
        {
			get
			{
				return __lastBuildTime__;
			}
            set
            {
                __lastBuildTime__ = value;
            }
        }
        #endregion

        #region __todayBuildCost__ : 今日建设消耗的资源
        /// <summary>
        /// The only nested DTO in the scalar block. It is null until assigned, and the setter keeps
        /// the caller's reference, so later changes to that ActionResultDTO object are visible
        /// through this member.
        /// </summary>
        [ProtoExField(13)]
        public ActionResultDTO __todayBuildCost__;

        public ActionResultDTO todayBuildCost
        {
			get
			{
				return __todayBuildCost__;
			}
            set
            {
                __todayBuildCost__ = value;
            }
        }
        #endregion

        #region __name__ : 玩家名称
        /// <summary>
        /// Null until set. An unset name and an empty string are different values here, and nothing
        /// converts one to the other.
        /// </summary>
        [ProtoExField(14)]
        public string __name__;

        public string name
        {
			get
			{
				return __name__;
			}
            set
            {
                __name__ = value;
            }
        }
        #endregion

        #region __head__ : 头像ID
        [ProtoExField(15)]
        public int __head__;

        public int head
        {
			get
			{
				return __head__;
			}
            set
            {
                __head__ = value;
            }
        }
        #endregion

        #region __level__ : 等级
        [ProtoExField(16)]
        public int __level__;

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
        #endregion

        #region __gender__ : 性别
        [ProtoExField(17)]
        public int __gender__;

        public int gender
        {
			get
			{
				return __gender__;
			}
            set
            {
                __gender__ = value;
            }
        }
        #endregion

        #region __playerID__ : 玩家id
        /// <summary>
        /// playerID (tag 18) and id (tag 19) are separate longs. Nothing in the class copies or
        /// relates one to the other, so each must be filled on its own.
        /// </summary>
        [ProtoExField(18)]
        public long __playerID__;

        public long playerID
        {
			get
			{
				return __playerID__;
			}
            set
            {
                __playerID__ = value;
            }
        }
        #endregion

        #region __id__ : Id
        [ProtoExField(19)]
        public long __id__;

        public long id
        {
			get
			{
				return __id__;
			}
            set
            {
                __id__ = value;
            }
        }
        #endregion

        #region ___resourcesAlterList__ : 其他 [Collection|List，8，0]
        /// <summary>
        /// Start of the attachment block: these 23 fields, with the same names, types and tags from
        /// 100000 to 102300, appear unchanged in UnionMemberListDTO and UnionMemberQuitDTO. Tags
        /// step by 100, and 100600 is not used.
        /// </summary>
        [ProtoExField(100000)]
        public List<ResourcesAlterDTO> ___resourcesAlterList__;

        /// <summary>
        /// Returns the stored List instance itself, not a copy. That instance is null until
        /// assigned, so callers check for null before adding to it or iterating it.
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
        #endregion

        #region ___fighterReceiveList__ : 英雄变化 [Collection|List，8，0]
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
        #endregion

        #region ___goodsAlterList__ : 物品变化 [Collection|List，8，0]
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
        #endregion

        #region ___missionAlterList__ : 任务变化 [Collection|List，8，0]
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
        #endregion

        #region ___vipAlter__ : vip变化
        /// <summary>
        /// A single VipDTO rather than a list; in storage it is unrelated to the vipLevel int
        /// tagged 10.
        /// </summary>
        [ProtoExField(100400)]
        public VipDTO ___vipAlter__;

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
        #endregion

        #region ___campaignLevelsAlterList__ : 关卡进度变化 [Collection|List，8，0]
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
        #endregion

        #region ___campaignChapterAlter__ : 进度变化
        /// <summary>
        /// Single nested objects such as this one and the AwardListDTO below are either null or one
        /// instance; there is no list here to hold several changes.
        /// </summary>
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
        #endregion

        #region ___campaignGodAward__ : 宝箱奖励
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
        #endregion

        #region ___shopStateAlterList__ : 商品状态 [Collection|List，8，0]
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
        #endregion

        #region ___expeditionChallangeLevels__ : 挑战关卡变化 [Collection|List，8，0]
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
        #endregion

        #region ___totemSecretUpdate__ : 图腾秘藏变化
        [ProtoExField(101100)]
        public TotemSecretDTO ___totemSecretUpdate__;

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
        #endregion

        #region ___receiveExps__ : 留存战力 [Collection|List，8，0]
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
        #endregion

        #region ___colosseoRankAlter__ : 竞技场排名变化
        [ProtoExField(101300)]
        public ColosseoRankAlertDTO ___colosseoRankAlter__;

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
        #endregion

        #region ___newMail__ : 新邮件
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
        #endregion

        #region ___trialAlterList__ : 试炼告警 [Collection|List，8，0]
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
        #endregion

        #region ___openFuncSysList__ : 开启的功能 [Collection|List，8，5]
        /// <summary>
        /// A list of plain ints rather than DTOs. As with the other lists, null and an empty list
        /// are distinct states, and both pass through the property untouched.
        /// </summary>
        [ProtoExField(101600)]
        public List<int> ___openFuncSysList__;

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
        #endregion

        #region ___shopAlterList__ : 商店变化 [Collection|List，8，5]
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
        #endregion

        #region ___fightStatusChangeList__ : 战力栏变化 [Collection|List，8，0]
        /// <summary>
        /// As with every list in the block, element order and duplicates are kept exactly as the
        /// caller's List holds them; nothing here sorts or deduplicates.
        /// </summary>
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
        #endregion

        #region ___expeditionTeamStatusAlter__ : 远征队伍状态变化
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
        #endregion

        #region ___game__ : 游戏飘字
        [ProtoExField(102000)]
        public GameDTO ___game__;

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
        #endregion

        #region ___payPlanAlterList__ : 充值档次变化 [Collection|List，8，0]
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
        #endregion

        #region ___castle__ : 军团城堡
        /// <summary>
        /// The last two attachments, tags 102200 and 102300, end the block. A new attachment would
        /// need a tag not used by any of the 23 existing ones.
        /// </summary>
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
        #endregion

        #region ___unionWarInfo__ : 军团战信息
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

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
        /// Does no work: after it runs, every int and long is 0 and every reference field is null,
        /// so a caller fills only the fields it needs.
        /// </summary>
        public UnionMemberDTO() {
        }

                /// <summary>
                /// Overrides the DTO member with a constant that does not depend on any field, so
                /// it returns 10660100 for every instance, whether its fields are set or not.
                /// </summary>
                public override int DTO_ID
        {
            get { return 10660100; }
        }
    }
}
