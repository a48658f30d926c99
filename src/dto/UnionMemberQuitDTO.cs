/*
 * Carries a single player identifier under tag 1 together with the same 23 attachment fields, tags
 * 100000 to 102300, that UnionMemberDTO and UnionMemberListDTO carry. Each property reads and
 * writes its public field directly, with no copy or check. The empty constructor leaves playerID
 * at 0 and every attachment null. DTO_ID returns the same number as the ProtoExContract attribute
 * on the class.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
	/// <summary>
	/// The contract number is also written as a separate literal in DTO_ID below; both must hold
	/// 10660900 for the two to agree.
	/// </summary>
	[ProtoExContract(10660900)]
    public class UnionMemberQuitDTO :  DTO,WithAlterDTO{

        #region __playerID__ : 玩家ID
        /// <summary>
        /// This playerID uses tag 1, whereas the playerID field in UnionMemberDTO uses tag 18. The
        /// names match but the tags differ, so the two classes' fields do not line up by tag.
        /// </summary>
        [ProtoExField(1)]
        public long __playerID__;

        /// <summary>
        /// There is no check on the value: 0, the default after construction, and negative numbers
        /// are stored as given.
        /// </summary>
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

        #region ___resourcesAlterList__ : 其他 [Collection|List，8，0]
        /// <summary>
        /// Opens the shared attachment block. Names, types and tags match the other two classes
        /// field for field, so a change to any of these fields needs the same change in all three
        /// to keep them aligned.
        /// </summary>
        [ProtoExField(100000)]
        public List<ResourcesAlterDTO> ___resourcesAlterList__;

        /// <summary>
        /// Returns the stored List instance, not a copy, so edits through it change this DTO; the
        /// field is null until something assigns a list.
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
        /// Holds one VipDTO or null. Unlike UnionMemberDTO, this class has no vipLevel scalar
        /// alongside it.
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
        /// Tag 100600, between the previous field's 100500 and this one, is not used here or in the
        /// other two classes.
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
        /// <summary>
        /// Lists such as this one keep the caller's element order and any duplicates; nothing here
        /// sorts, merges or filters them.
        /// </summary>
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
        /// <summary>
        /// A single ColosseoRankAlertDTO or null, stored by reference.
        /// </summary>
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
        /// <summary>
        /// One NewMailDTO or null; a second assignment replaces the first rather than adding to it.
        /// </summary>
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
        /// Ints rather than DTOs. A null field and an empty list are separate states, and both pass
        /// through the property unchanged.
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
        /// <summary>
        /// A single nested object. Assigning through the property keeps the caller's instance, so
        /// later changes to that TeamInfoDTO appear here.
        /// </summary>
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
        /// <summary>
        /// Holds one GameDTO or null; nothing in this class fills it.
        /// </summary>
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
        /// <summary>
        /// As elsewhere in the block, setting this list stores the caller's reference, so the
        /// caller's later Add or Remove calls change what this DTO holds.
        /// </summary>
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
        /// These last two fields, tags 102200 and 102300, close the block. Any added field needs a
        /// tag not taken by tag 1 or by the attachments.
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
        /// Empty, so a new instance has playerID 0 and every attachment null, and a caller sets
        /// only what it needs.
        /// </summary>
        public UnionMemberQuitDTO() {
        }

                /// <summary>
                /// Returns the constant 10660900 regardless of field values, overriding the DTO
                /// member.
                /// </summary>
                public override int DTO_ID
        {
            get { return 10660900; }
        }
    }
}
