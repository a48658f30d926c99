/*
 * Pairs an Int32 HP total and a list of AwardDTO entries with the same change block, with the same
 * types and ProtoExField numbers, that DemandResultDTO declares. Each public field has a property
 * with two underscores stripped from each end that only reads or writes it. The ID 10230700 is
 * written in the ProtoExContract attribute, the DTO_ID override and the DTORegistration table. No
 * field is initialized here, so the award list and every change entry are null until filled.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace dto
{
    /// <summary>
    /// 战斗掉落奖励
    /// </summary>
    [ProtoExContract(10230700)]
    public class DropAwardDTO : DTO, WithAlterDTO
    {

        #region --- ID ---

        /// <summary>
        /// 剩余总血量
        /// </summary>
        [ProtoExField(1)]
        public Int32 __hp__;

        /// <summary>
        /// 掉落奖励
        /// </summary>
        [ProtoExField(2)]
        public System.Collections.Generic.List<AwardDTO> __dropAwardList__;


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
        /// Backed by __hp__ (field 1). Any Int32 is accepted, so a zero or negative total is stored
        /// as given.
        /// </summary>
        public Int32 hp
        {
            get { return __hp__; }
            set { __hp__ = value; }
        }
        /// <summary>
        /// Returns the __dropAwardList__ reference itself. It has no initializer, so check it for
        /// null before iterating. Each element is an AwardDTO, the type registered as 10000000.
        /// </summary>
        public System.Collections.Generic.List<AwardDTO> dropAwardList
        {
            get { return __dropAwardList__; }
            set { __dropAwardList__ = value; }
        }

        /// <summary>
        /// Start of the change-block properties. They match those in DemandResultDTO in name, type
        /// and backing field, so a change made to one block leaves the two classes out of step
        /// unless it is repeated in the other.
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
        /// One of the members that hold a single nested DTO instead of a list. Assigning it swaps
        /// the whole reference.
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
        /// <summary>
        /// Typed AwardListDTO, the nested DTO registered as 10000100, rather than a List. This
        /// differs from dropAwardList above, which holds AwardDTO items directly.
        /// </summary>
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
        public System.Collections.Generic.List<Int32> _openFuncSysList
        {
            get { return ___openFuncSysList__; }
            set { ___openFuncSysList__ = value; }
        }
        /// <summary>
        /// Like _openFuncSysList, this holds bare Int32 values rather than DTOs, so nothing ties
        /// each number to a registered type.
        /// </summary>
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
        /// <summary>
        /// Last member of the change block. Its tag, 102300, is the highest number in the block.
        /// </summary>
        public UnionWarInfoDTO _unionWarInfo
        {
            get { return ___unionWarInfo__; }
            set { ___unionWarInfo__ = value; }
        }

        /// <summary>
        /// Returns the fixed 10230700, the same value as the ProtoExContract attribute and the
        /// DTORegistration entry. After Init, DTORegistration.GetDTO_ID(typeof(DropAwardDTO))
        /// yields this same number.
        /// </summary>
        public override Int32 DTO_ID
        {
            get
            {
                return 10230700;
            }
        }
    }
}
