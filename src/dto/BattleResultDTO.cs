/*
 * Defines the message object for a battle's outcome and awards: six battle-specific fields under
 * tags 1 to 6, then the same shared change block that BaseDTO declares under tags 100000 to
 * 102300. Each value is a public field with a ProtoExField tag, and each property forwards get and
 * set to its field without checks. The class's ProtoExContract number and DTO_ID are both
 * 10230600. Besides winCamp, awardList and battleType, the battle fields include the battlefield
 * ID, mark and timeout flag that BattleFinishDTO also carries, though under different tags.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace dto
{
    /// <summary>
    /// 战果奖励
    /// </summary>
    [ProtoExContract(10230600)]
    public class BattleResultDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// winCamp has no doc comment; it is a plain Int32 that reads 0 until set, and nothing here
        /// restricts its range.
        /// </summary>
        [ProtoExField(1)]
        public Int32 __winCamp__;
        public Int32 winCamp { get { return __winCamp__; } set { __winCamp__ = value; } }

        /// <summary>
        /// 战斗场地ID
        /// </summary>
        [ProtoExField(2)]
        public Int64 __battlefieldID__;
        /// <summary>
        /// This field has tag 2 here, whereas BattleFinishDTO gives battlefieldID tag 1; tag
        /// numbers belong to each class, not to the field name.
        /// </summary>
        public Int64 battlefieldID { get { return __battlefieldID__; } set { __battlefieldID__ = value; } }

        /// <summary>
        /// 战斗备注
        /// </summary>
        [ProtoExField(3)]
        public Int32 __mark__;
        /// <summary>
        /// An Int32 that defaults to 0; this class attaches no rule to its values.
        /// </summary>
        public Int32 mark { get { return __mark__; } set { __mark__ = value; } }

        /// <summary>
        /// awardList holds AwardDTO entries under tag 4; it is separate from _campaignGodAward,
        /// which holds one AwardListDTO in the shared block.
        /// </summary>
        [ProtoExField(4)]
        public List<AwardDTO> __awardList__;
        public List<AwardDTO> awardList { get { return __awardList__; } set { __awardList__ = value; } }

        /// <summary>
        /// 是否超时，平局
        /// </summary>
        [ProtoExField(5)]
        public bool __timeout__;
        /// <summary>
        /// Defaults to false; the flag is independent of winCamp, and nothing here keeps the two
        /// consistent.
        /// </summary>
        public bool timeout { get { return __timeout__; } set { __timeout__ = value; } }

        /// <summary>
        /// battleType is an Int32 under tag 6, the last battle-specific tag before the shared block
        /// starts at 100000.
        /// </summary>
        [ProtoExField(6)]
        public Int32 __battleType__;
        public Int32 battleType { get { return __battleType__; } set { __battleType__ = value; } }

        /// <summary>
        /// 资源数量
        /// </summary>
        [ProtoExField(100000)]
        public List<ResourcesAlterDTO> ___resourcesAlterList__;
        /// <summary>
        /// From here on, the members mirror BaseDTO's shared block one for one in name, type and
        /// tag number.
        /// </summary>
        public List<ResourcesAlterDTO> _resourcesAlterList
        {
            get { return ___resourcesAlterList__; }
            set { ___resourcesAlterList__ = value; }
        }

        /// <summary>
        /// 武将变化
        /// </summary>
        [ProtoExField(100100)]
        public List<FighterReceiveDTO> ___fighterReceiveList__;
        public List<FighterReceiveDTO> _fighterReceiveList
        {
            // Returns the stored list by reference; no copy is made, so edits through it change
            // this DTO.
            get { return ___fighterReceiveList__; }
            set { ___fighterReceiveList__ = value; }
        }

        /// <summary>
        /// 道具变化
        /// </summary>
        [ProtoExField(100200)]
        public List<GoodsAlterDTO> ___goodsAlterList__;
        public List<GoodsAlterDTO> _goodsAlterList
        {
            get { return ___goodsAlterList__; }
            set { ___goodsAlterList__ = value; }
        }

        /// <summary>
        /// 任务数据变化
        /// </summary>
        [ProtoExField(100300)]
        public List<MissionAlterDTO> ___missionAlterList__;
        public List<MissionAlterDTO> _missionAlterList
        {
            get { return ___missionAlterList__; }
            set { ___missionAlterList__ = value; }
        }

        /// <summary>
        /// vip信息变化
        /// </summary>
        [ProtoExField(100400)]
        public VipDTO ___vipAlter__;
        public VipDTO _vipAlter
        {
            // Holds a single VipDTO rather than a list; the setter accepts null.
            get { return ___vipAlter__; }
            set { ___vipAlter__ = value; }
        }

        /// <summary>
        /// 关卡变化
        /// </summary>
        [ProtoExField(100500)]
        public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
        public List<CampaignLevelsDTO> _campaignLevelsAlterList
        {
            get { return ___campaignLevelsAlterList__; }
            set { ___campaignLevelsAlterList__ = value; }
        }

        /// <summary>
        /// 进度变化
        /// </summary>
        [ProtoExField(100700)]
        public CampaignChapterDTO ___campaignChapterAlter__;
        /// <summary>
        /// The shared block has no member under 100600; this one sits at 100700.
        /// </summary>
        public CampaignChapterDTO _campaignChapterAlter
        {
            get { return ___campaignChapterAlter__; }
            set { ___campaignChapterAlter__ = value; }
        }

        /// <summary>
        /// 天神宝箱奖励
        /// </summary>
        [ProtoExField(100800)]
        public AwardListDTO ___campaignGodAward__;
        public AwardListDTO _campaignGodAward
        {
            get { return ___campaignGodAward__; }
            set { ___campaignGodAward__ = value; }
        }

        /// <summary>
        /// 商店信息
        /// </summary>
        [ProtoExField(100900)]
        public List<ShopStateDTO> ___shopStateAlterList__;
        public List<ShopStateDTO> _shopStateAlterList
        {
            // Holds ShopStateDTO objects, distinct from the integer list _shopAlterList under
            // 101700.
            get { return ___shopStateAlterList__; }
            set { ___shopStateAlterList__ = value; }
        }

        /// <summary>
        /// 精英副本通关等级变更
        /// </summary>
        [ProtoExField(101000)]
        public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
        public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
        {
            get { return ___expeditionChallangeLevels__; }
            set { ___expeditionChallangeLevels__ = value; }
        }

        /// <summary>
        /// 图腾内容更新
        /// </summary>
        [ProtoExField(101100)]
        public TotemSecretDTO ___totemSecretUpdate__;
        public TotemSecretDTO _totemSecretUpdate
        {
            get { return ___totemSecretUpdate__; }
            set { ___totemSecretUpdate__ = value; }
        }

        /// <summary>
        /// 武将经验变更显示
        /// </summary>
        [ProtoExField(101200)]
        public List<FighterReceiveExpDTO> ___receiveExps__;
        public List<FighterReceiveExpDTO> _receiveExps
        {
            // Holds FighterReceiveExpDTO entries, kept apart from _fighterReceiveList under their
            // own tag.
            get { return ___receiveExps__; }
            set { ___receiveExps__ = value; }
        }

        /// <summary>
        /// 竞技场排名变更
        /// </summary>
        [ProtoExField(101300)]
        public ColosseoRankAlertDTO ___colosseoRankAlter__;
        public ColosseoRankAlertDTO _colosseoRankAlter
        {
            get { return ___colosseoRankAlter__; }
            set { ___colosseoRankAlter__ = value; }
        }

        /// <summary>
        /// 新签收的邮件
        /// </summary>
        [ProtoExField(101400)]
        public NewMailDTO ___newMail__;
        public NewMailDTO _newMail
        {
            get { return ___newMail__; }
            // Holds a single NewMailDTO; assigning replaces the previous object.
            set { ___newMail__ = value; }
        }

        /// <summary>
        /// 武道会变更信息
        /// </summary>
        [ProtoExField(101500)]
        public List<TrialDTO> ___trialAlterList__;
        public List<TrialDTO> _trialAlterList
        {
            get { return ___trialAlterList__; }
            set { ___trialAlterList__ = value; }
        }

        /// <summary>
        /// 功能开启
        /// </summary>
        [ProtoExField(101600)]
        public List<int> ___openFuncSysList__;
        public List<int> _openFuncSysList
        {
            // Plain integers; nothing here sorts or de-duplicates them.
            get { return ___openFuncSysList__; }
            set { ___openFuncSysList__ = value; }
        }

        /// <summary>
        /// 商店开启
        /// </summary>
        [ProtoExField(101700)]
        public List<int> ___shopAlterList__;
        public List<int> _shopAlterList
        {
            get { return ___shopAlterList__; }
            set { ___shopAlterList__ = value; }
        }

        /// <summary>
        /// 武将状态变更（背包）
        /// </summary>
        [ProtoExField(101800)]
        public List<FightStatusChangeDTO> ___fightStatusChangeList__;
        public List<FightStatusChangeDTO> _fightStatusChangeList
        {
            // Holds FightStatusChangeDTO entries; like every list in the class, it is null until
            // assigned.
            get { return ___fightStatusChangeList__; }
            set { ___fightStatusChangeList__ = value; }
        }

        /// <summary>
        /// 远征队伍剩余时间变化
        /// </summary>
        [ProtoExField(101900)]
        public TeamInfoDTO ___expeditionTeamStatusAlter__;
        public TeamInfoDTO _expeditionTeamStatusAlter
        {
            get { return ___expeditionTeamStatusAlter__; }
            set { ___expeditionTeamStatusAlter__ = value; }
        }

        /// <summary>
        /// 游戏设定
        /// </summary>
        [ProtoExField(102000)]
        public GameDTO ___game__;
        public GameDTO _game
        {
            // The game settings object travels inside the battle result under tag 102000, the same
            // tag as in BaseDTO.
            get { return ___game__; }
            set { ___game__ = value; }
        }

        /// <summary>
        /// 支付方案变更
        /// </summary>
        [ProtoExField(102100)]
        public List<PayPlanDTO> ___payPlanAlterList__;
        public List<PayPlanDTO> _payPlanAlterList
        {
            get { return ___payPlanAlterList__; }
            set { ___payPlanAlterList__ = value; }
        }

        /// <summary>
        /// 公会战城堡变更
        /// </summary>
        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;
        public UnionCastleDTO _castle
        {
            get { return ___castle__; }
            // Holds one UnionCastleDTO; the setter stores whatever reference it gets.
            set { ___castle__ = value; }
        }

        /// <summary>
        /// 公会战信息
        /// </summary>
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;
        public UnionWarInfoDTO _unionWarInfo
        {
            get { return ___unionWarInfo__; }
            // This is the final member, at 102300; members are declared in ascending tag order.
            set { ___unionWarInfo__ = value; }
        }

        /// <summary>
        /// Uses the same literal as the ProtoExContract attribute on the class; the two are
        /// independent values and agree only because both read 10230600.
        /// </summary>
        public override int DTO_ID { get { return 10230600; } }
    }
}
