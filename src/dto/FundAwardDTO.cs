/*
 * Holds an item id and a gain flag for one award entry. FundDTO keeps a list of these, and because
 * this class also carries the full optional alter block, each entry has room for those lists as
 * well. Each field is reached through a same-named property with no validation. DTO_ID returns
 * 10900100, the same value as the attribute.
 */
#region

using System.Collections.Generic;
using bralania.core;

#endregion

namespace dto
{
    [ProtoExContract(10900100)]
    public class FundAwardDTO : DTO, WithAlterDTO
    {
        #region 本类的字段 字段1-100000的区间 小于是 协议字段 大于等于是推送包可选字段

        /// <summary>
        /// Attribute and field share one line; number 1 is also the number __itemID__ uses in the
        /// other classes here.
        /// </summary>
        [ProtoExField(1)] public int __itemID__;
        /// <summary>
        /// A bool defaults to false, so a new instance reads as not gained until the flag is set to
        /// true. Only that flag marks the state; there is no third value for "unknown".
        /// </summary>
        [ProtoExField(2)] public bool __gain__;

        #endregion

        #region 推送包可选字段 字段1-100000的区间 小于是 协议字段 大于等于是推送包可选字段

        /// <summary>
        /// Optional fields start at 100000 so they can never clash with own fields 1 and 2. The
        /// rest follow in steps of 100 with the same numbers as the sibling classes.
        /// </summary>
        [ProtoExField(100000)]
        public List<ResourcesAlterDTO> ___resourcesAlterList__;

        [ProtoExField(100100)]
        public List<FighterReceiveDTO> ___fighterReceiveList__;

        [ProtoExField(100200)]
        public List<GoodsAlterDTO> ___goodsAlterList__;

        [ProtoExField(100300)]
        public List<MissionAlterDTO> ___missionAlterList__;

        /// <summary>
        /// A single VipDTO reference; null unless assigned.
        /// </summary>
        [ProtoExField(100400)]
        public VipDTO ___vipAlter__;

        [ProtoExField(100500)]
        public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

        [ProtoExField(100700)]
        public CampaignChapterDTO ___campaignChapterAlter__;

        [ProtoExField(100800)]
        public AwardListDTO ___campaignGodAward__;

        [ProtoExField(100900)]
        public List<ShopStateDTO> ___shopStateAlterList__;

        [ProtoExField(101000)]
        public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

        /// <summary>
        /// Stores one object; the property's setter replaces it whole.
        /// </summary>
        [ProtoExField(101100)]
        public TotemSecretDTO ___totemSecretUpdate__;

        [ProtoExField(101200)]
        public List<FighterReceiveExpDTO> ___receiveExps__;

        [ProtoExField(101300)]
        public ColosseoRankAlertDTO ___colosseoRankAlter__;

        [ProtoExField(101400)]
        public NewMailDTO ___newMail__;

        [ProtoExField(101500)]
        public List<TrialDTO> ___trialAlterList__;

        /// <summary>
        /// A list of ints whose values get no meaning in this class. It is passed through
        /// unchanged.
        /// </summary>
        [ProtoExField(101600)]
        public List<int> ___openFuncSysList__;

        [ProtoExField(101700)]
        //推送商店变化
        public List<int> ___shopAlterList__;

        [ProtoExField(101800)]
        //先锋状态变化
        public List<FightStatusChangeDTO> ___fightStatusChangeList__;

        [ProtoExField(101900)]
        //探险队伍状态变化
        public TeamInfoDTO ___expeditionTeamStatusAlter__;

        [ProtoExField(102000)]
        public GameDTO ___game__;

        [ProtoExField(102100)]
        public List<PayPlanDTO> ___payPlanAlterList__;

        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;

        /// <summary>
        /// Highest optional number in this class. Adding a field here without adding it to the
        /// sibling classes would make the optional blocks differ.
        /// </summary>
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        #endregion

        /// <summary>
        /// No range check, so negative and zero ids are stored as given.
        /// </summary>
        public int itemID
        {
            get { return __itemID__; }
            set { __itemID__ = value; }
        }

        /// <summary>
        /// Straight read and write of __gain__. Setting false after true simply overwrites it, and
        /// nothing here records the earlier value.
        /// </summary>
        public bool gain
        {
            get { return __gain__; }
            set { __gain__ = value; }
        }

        /// <summary>
        /// The getter and setter hand over the same list reference, with no copy made in either
        /// direction.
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

        /// <summary>
        /// Returns null when no VipDTO was ever assigned.
        /// </summary>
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

        public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
        {
            get { return ___expeditionChallangeLevels__; }
            set
            {
                ___expeditionChallangeLevels__ = value;
            }
        }

        public TotemSecretDTO _totemSecretUpdate
        {
            get { return ___totemSecretUpdate__; }
            set
            {
                ___totemSecretUpdate__ = value;
            }
        }

        public List<FighterReceiveExpDTO> _receiveExps
        {
            get { return ___receiveExps__; }
            set
            {
                ___receiveExps__ = value;
            }
        }

        public ColosseoRankAlertDTO _colosseoRankAlter
        {
            get { return ___colosseoRankAlter__; }
            set
            {
                ___colosseoRankAlter__ = value;
            }
        }

        public NewMailDTO _newMail
        {
            get { return ___newMail__; }
            set
            {
                ___newMail__ = value;
            }
        }

        public List<TrialDTO> _trialAlterList
        {
            get { return ___trialAlterList__; }
            set { ___trialAlterList__ = value; }
        }

        /// <summary>
        /// Appending through this property changes the list held in ___openFuncSysList__ itself.
        /// </summary>
        public List<int> _openFuncSysList
        {
            get { return ___openFuncSysList__; }
            set { ___openFuncSysList__ = value; }
        }

        public List<int> _shopAlterList
        {
            get { return ___shopAlterList__; }
            set
            {
                ___shopAlterList__ = value;
            }
        }

        public List<FightStatusChangeDTO> _fightStatusChangeList
        {
            get { return ___fightStatusChangeList__; }
            set
            {
                ___fightStatusChangeList__ = value;
            }
        }

        public TeamInfoDTO _expeditionTeamStatusAlter
        {
            get { return ___expeditionTeamStatusAlter__; }
            set { ___expeditionTeamStatusAlter__ = value; }
        }

        public GameDTO _game
        {
            get { return ___game__; }
            set
            {
                ___game__ = value;
            }
        }

        public List<PayPlanDTO> _payPlanAlterList
        {
            get { return ___payPlanAlterList__; }
            set
            {
                ___payPlanAlterList__ = value;
            }
        }

        /// <summary>
        /// One UnionCastleDTO reference, passed through unchanged.
        /// </summary>
        public UnionCastleDTO _castle
        {
            get { return ___castle__; }
            set
            {
                ___castle__ = value;
            }
        }

        public UnionWarInfoDTO _unionWarInfo
        {
            get { return ___unionWarInfo__; }
            set
            {
                ___unionWarInfo__ = value;
            }
        }

        /// <summary>
        /// Returns 10900100, equal to the class attribute. If one is edited, the other has to be
        /// edited as well.
        /// </summary>
        public override int DTO_ID
        {
            get { return 10900100; }
        }
    }
}
