/*
 * Holds a demand result as a plain data object. Public fields tagged with ProtoExField numbers
 * hold the data, and properties named after them, with two underscores dropped from each end, read
 * and write those fields without extra logic. The fields numbered below 100000 are this type's own
 * values. The fields numbered from 100000 upward form a change block that DropAwardDTO declares
 * with the same types and numbers. The ID 10000600 appears three times: in ProtoExContract, in the
 * DTO_ID override and in DTORegistration. Nothing here creates the lists or nested objects, so
 * every reference field stays null until something assigns it.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace dto
{
    /// <summary>
    /// 需求结果
    /// </summary>
    [ProtoExContract(10000600)]
    public class DemandResultDTO : DTO, WithAlterDTO
    {

        #region --- ID ---

        /// <summary>
        /// 具体itemID
        /// </summary>
        [ProtoExField(1)]
        public Int32 __itemID__;

        /// <summary>
        /// 需求ItemType
        /// </summary>
        [ProtoExField(2)]
        public Int32 __itemType__;

        /// <summary>
        /// 需求type
        /// </summary>
        [ProtoExField(3)]
        public Int32 __demandType__;

        /// <summary>
        /// 期望值
        /// </summary>
        [ProtoExField(5)]
        public Int32 __expectValue__;

        /// <summary>
        /// ID转换值
        /// </summary>
        [ProtoExField(6)]
        public long __id__;


        /// <summary>
        /// 具体发生变化的资源
        /// </summary>
        [ProtoExField(100000)]
        public System.Collections.Generic.List<ResourcesAlterDTO> ___resourcesAlterList__;
        /// <summary>
        /// 领取武将
        /// </summary>
        [ProtoExField(100100)]
        public System.Collections.Generic.List<FighterReceiveDTO> ___fighterReceiveList__;
        /// <summary>
        /// 变化的物品
        /// </summary>
        [ProtoExField(100200)]
        public System.Collections.Generic.List<GoodsAlterDTO> ___goodsAlterList__;
        /// <summary>
        /// 变化的任务
        /// </summary>
        [ProtoExField(100300)]
        public System.Collections.Generic.List<MissionAlterDTO> ___missionAlterList__;
        /// <summary>
        /// 变化的VIP数据
        /// </summary>
        [ProtoExField(100400)]
        public VipDTO ___vipAlter__;
        /// <summary>
        /// 变化的关卡
        /// </summary>
        [ProtoExField(100500)]
        public System.Collections.Generic.List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
        /// <summary>
        /// 变化的章节
        /// </summary>
        [ProtoExField(100700)]
        public CampaignChapterDTO ___campaignChapterAlter__;
        /// <summary>
        /// 神秘商人的奖励
        /// </summary>
        [ProtoExField(100800)]
        public AwardListDTO ___campaignGodAward__;
        /// <summary>
        /// 变化的店铺状态
        /// </summary>
        [ProtoExField(100900)]
        public System.Collections.Generic.List<ShopStateDTO> ___shopStateAlterList__;
        /// <summary>
        /// 变化的远征关卡
        /// </summary>
        [ProtoExField(101000)]
        public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
        /// <summary>
        /// 图腾信息更新
        /// </summary>
        [ProtoExField(101100)]
        public TotemSecretDTO ___totemSecretUpdate__;
        /// <summary>
        /// 领取经验变化
        /// </summary>
        [ProtoExField(101200)]
        public System.Collections.Generic.List<FighterReceiveExpDTO> ___receiveExps__;
        /// <summary>
        /// 角斗场排名提醒
        /// </summary>
        [ProtoExField(101300)]
        public ColosseoRankAlertDTO ___colosseoRankAlter__;
        /// <summary>
        /// 新邮件提醒
        /// </summary>
        [ProtoExField(101400)]
        public NewMailDTO ___newMail__;
        /// <summary>
        /// 变化的龙虎塔
        /// </summary>
        [ProtoExField(101500)]
        public System.Collections.Generic.List<TrialDTO> ___trialAlterList__;
        /// <summary>
        /// 成功开放功能系统
        /// </summary>
        [ProtoExField(101600)]
        public System.Collections.Generic.List<Int32> ___openFuncSysList__;
        /// <summary>
        /// 店铺刷新
        /// </summary>
        [ProtoExField(101700)]
        public System.Collections.Generic.List<Int32> ___shopAlterList__;
        /// <summary>
        /// 变化的武将的状态
        /// </summary>
        [ProtoExField(101800)]
        public System.Collections.Generic.List<FightStatusChangeDTO> ___fightStatusChangeList__;
        /// <summary>
        /// 远征队伍状态变化
        /// </summary>
        [ProtoExField(101900)]
        public TeamInfoDTO ___expeditionTeamStatusAlter__;
        /// <summary>
        /// 角色信息
        /// </summary>
        [ProtoExField(102000)]
        public GameDTO ___game__;
        /// <summary>
        /// 变化的充值计划
        /// </summary>
        [ProtoExField(102100)]
        public System.Collections.Generic.List<PayPlanDTO> ___payPlanAlterList__;
        /// <summary>
        /// 城堡状态变化
        /// </summary>
        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;
        /// <summary>
        /// 战事变化
        /// </summary>
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        #endregion –– ID ––
        /// <summary>
        /// Reads and writes __itemID__ (field 1) directly. There is no range check, so 0 or a
        /// negative value passes through unchanged.
        /// </summary>
        public Int32 itemID
        {
            get { return __itemID__; }
            set { __itemID__ = value; }
        }
        /// <summary>
        /// Backed by __itemType__ (field 2). Get and set touch only that field, so going through
        /// the property or the public field gives the same result.
        /// </summary>
        public Int32 itemType
        {
            get { return __itemType__; }
            set { __itemType__ = value; }
        }
        /// <summary>
        /// Wraps __demandType__ (field 3). The number is stored exactly as given, and nothing here
        /// maps it to named cases.
        /// </summary>
        public Int32 demandType
        {
            get { return __demandType__; }
            set { __demandType__ = value; }
        }
        /// <summary>
        /// Wraps __expectValue__, which is tagged 5 rather than 4. The attribute records the tag
        /// number, not the declaration order.
        /// </summary>
        public Int32 expectValue
        {
            get { return __expectValue__; }
            set { __expectValue__ = value; }
        }
        /// <summary>
        /// The only 64-bit own value, backed by __id__ (field 6). Keep it long when copying it out,
        /// because a cast to Int32 loses values above 2147483647.
        /// </summary>
        public long id
        {
            get { return __id__; }
            set { __id__ = value; }
        }

        /// <summary>
        /// From here on, each property exposes one field of the change block. A getter returns the
        /// stored list reference itself, so adding to the returned list changes this object. An
        /// unset field comes back as null.
        /// </summary>
        public System.Collections.Generic.List<ResourcesAlterDTO> _resourcesAlterList
        {
            get { return ___resourcesAlterList__; }
            set { ___resourcesAlterList__ = value; }
        }
        public System.Collections.Generic.List<FighterReceiveDTO> _fighterReceiveList
        {
            get { return ___fighterReceiveList__; }
            set { ___fighterReceiveList__ = value; }
        }
        public System.Collections.Generic.List<GoodsAlterDTO> _goodsAlterList
        {
            get { return ___goodsAlterList__; }
            set { ___goodsAlterList__ = value; }
        }
        public System.Collections.Generic.List<MissionAlterDTO> _missionAlterList
        {
            get { return ___missionAlterList__; }
            set { ___missionAlterList__ = value; }
        }
        /// <summary>
        /// Members such as _vipAlter hold one nested DTO rather than a list. Setting one replaces
        /// the whole reference, and reading one before assignment yields null.
        /// </summary>
        public VipDTO _vipAlter
        {
            get { return ___vipAlter__; }
            set { ___vipAlter__ = value; }
        }
        public System.Collections.Generic.List<CampaignLevelsDTO> _campaignLevelsAlterList
        {
            get { return ___campaignLevelsAlterList__; }
            set { ___campaignLevelsAlterList__ = value; }
        }
        public CampaignChapterDTO _campaignChapterAlter
        {
            get { return ___campaignChapterAlter__; }
            set { ___campaignChapterAlter__ = value; }
        }
        public AwardListDTO _campaignGodAward
        {
            get { return ___campaignGodAward__; }
            set { ___campaignGodAward__ = value; }
        }
        public System.Collections.Generic.List<ShopStateDTO> _shopStateAlterList
        {
            get { return ___shopStateAlterList__; }
            set { ___shopStateAlterList__ = value; }
        }
        public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
        {
            get { return ___expeditionChallangeLevels__; }
            set { ___expeditionChallangeLevels__ = value; }
        }
        public TotemSecretDTO _totemSecretUpdate
        {
            get { return ___totemSecretUpdate__; }
            set { ___totemSecretUpdate__ = value; }
        }
        public System.Collections.Generic.List<FighterReceiveExpDTO> _receiveExps
        {
            get { return ___receiveExps__; }
            set { ___receiveExps__ = value; }
        }
        public ColosseoRankAlertDTO _colosseoRankAlter
        {
            get { return ___colosseoRankAlter__; }
            set { ___colosseoRankAlter__ = value; }
        }
        public NewMailDTO _newMail
        {
            get { return ___newMail__; }
            set { ___newMail__ = value; }
        }
        public System.Collections.Generic.List<TrialDTO> _trialAlterList
        {
            get { return ___trialAlterList__; }
            set { ___trialAlterList__ = value; }
        }
        /// <summary>
        /// This member and _shopAlterList hold bare Int32 values instead of DTOs. Callers get raw
        /// numbers with no wrapper type and no registered ID.
        /// </summary>
        public System.Collections.Generic.List<Int32> _openFuncSysList
        {
            get { return ___openFuncSysList__; }
            set { ___openFuncSysList__ = value; }
        }
        public System.Collections.Generic.List<Int32> _shopAlterList
        {
            get { return ___shopAlterList__; }
            set { ___shopAlterList__ = value; }
        }
        public System.Collections.Generic.List<FightStatusChangeDTO> _fightStatusChangeList
        {
            get { return ___fightStatusChangeList__; }
            set { ___fightStatusChangeList__ = value; }
        }
        public TeamInfoDTO _expeditionTeamStatusAlter
        {
            get { return ___expeditionTeamStatusAlter__; }
            set { ___expeditionTeamStatusAlter__ = value; }
        }
        /// <summary>
        /// Holds a whole GameDTO, the type registered as 10010000, as one reference. Assigning a
        /// new one replaces the object rather than merging into it.
        /// </summary>
        public GameDTO _game
        {
            get { return ___game__; }
            set { ___game__ = value; }
        }
        public System.Collections.Generic.List<PayPlanDTO> _payPlanAlterList
        {
            get { return ___payPlanAlterList__; }
            set { ___payPlanAlterList__ = value; }
        }
        public UnionCastleDTO _castle
        {
            get { return ___castle__; }
            set { ___castle__ = value; }
        }
        public UnionWarInfoDTO _unionWarInfo
        {
            get { return ___unionWarInfo__; }
            set { ___unionWarInfo__ = value; }
        }

        /// <summary>
        /// Returns the constant 10000600 without consulting DTORegistration. If this type's ID
        /// changes, the ProtoExContract attribute, this value and the RegisterDTO line all have to
        /// change together. Otherwise lookups by type and by instance report different IDs.
        /// </summary>
        public override Int32 DTO_ID
        {
            get
            {
                return 10000600;
            }
        }
    }
}
