/*
 * Carries one formation's data (an item id, a list of FighterInfoDTO entries, a separate totem
 * entry and an int power) together with the optional alter block that the other classes here also
 * carry. Each public field has a matching public property that reads or writes it directly, so
 * callers using either one see the same value. Own fields take small ProtoExField numbers, and the
 * optional ones start at 100000 and rise by 100. DTO_ID returns the same number as the class
 * attribute. Nothing in the class checks, fills or copies values, so reference fields stay null
 * until a caller assigns them.
 */
#region

using System.Collections.Generic;
using bralania.core;

#endregion

namespace dto
{
    //登入时 推送阵型信息
    [ProtoExContract(10220300)]
    public class FormationInfoDTO : DTO, WithAlterDTO
    {
        #region 本类的字段 字段1-100000的区间 小于是 协议字段 大于等于是推送包可选字段

        /// <summary>
        /// An int cannot be null, so an instance that never had itemID set holds 0, and that cannot
        /// be told apart from a real id of 0.
        /// </summary>
        [ProtoExField(1)]
        public int __itemID__;
        /// <summary>
        /// Holds the same FighterInfoDTO type as __totem__. The list may be null or empty, and
        /// nothing here limits its length or rejects duplicate entries.
        /// </summary>
        [ProtoExField(2)]
        public List<FighterInfoDTO> __indexList__;
        /// <summary>
        /// A single FighterInfoDTO kept apart from __indexList__ under its own number 3. It is null
        /// until assigned, even when the list is filled.
        /// </summary>
        [ProtoExField(3)]
        public FighterInfoDTO __totem__;
        /// <summary>
        /// Like __itemID__, this defaults to 0. Nothing here derives it from the fighter entries,
        /// so it only changes when a caller sets it.
        /// </summary>
        [ProtoExField(4)]
        public int __power__;

        #endregion

        #region 推送包可选字段 字段1-100000的区间 小于是 协议字段 大于等于是推送包可选字段

        /// <summary>
        /// The optional block starts exactly at 100000, the boundary the region comment draws. Each
        /// later field adds 100, for example __fighterReceiveList__ at 100100 and
        /// __goodsAlterList__ at 100200.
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
        /// One VipDTO object rather than a list, unlike most of its neighbours, so it holds at most
        /// one value at a time.
        /// </summary>
        [ProtoExField(100400)]
        public VipDTO ___vipAlter__;

        [ProtoExField(100500)]
        public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

        /// <summary>
        /// The numbers jump from 100500 to 100700 here; no field in this class uses 100600.
        /// </summary>
        [ProtoExField(100700)]
        public CampaignChapterDTO ___campaignChapterAlter__;

        [ProtoExField(100800)]
        public AwardListDTO ___campaignGodAward__;

        [ProtoExField(100900)]
        public List<ShopStateDTO> ___shopStateAlterList__;

        [ProtoExField(101000)]
        public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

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
        /// A list of plain ints whose values the code gives no meaning to. The property hands back
        /// the same list object.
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

        /// <summary>
        /// Same type as the other optional entries would suggest, but a single object; null means
        /// nothing was put in this slot.
        /// </summary>
        [ProtoExField(102000)]
        public GameDTO ___game__;

        [ProtoExField(102100)]
        public List<PayPlanDTO> ___payPlanAlterList__;

        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;

        /// <summary>
        /// 102300 is the highest number in use. A new optional field needs a number not taken in
        /// this range, and it should be added under the same number in every class that repeats
        /// this block, so the number keeps meaning the same field in each class.
        /// </summary>
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        #endregion

        /// <summary>
        /// Properties for the own fields drop the double underscores and add no checks, so any int,
        /// including a negative one, goes straight into the field.
        /// </summary>
        public int itemID
        {
            get { return __itemID__; }
            set { __itemID__ = value; }
        }

        /// <summary>
        /// The setter stores the list reference it is given without copying it. Later changes to
        /// the caller's list show up through this object too.
        /// </summary>
        public List<FighterInfoDTO> indexList
        {
            get { return __indexList__; }
            set { __indexList__ = value; }
        }

        public FighterInfoDTO totem
        {
            get { return __totem__; }
            set { __totem__ = value; }
        }

        public int power
        {
            get { return __power__; }
            set { __power__ = value; }
        }

        /// <summary>
        /// Each alter property keeps one leading underscore where its field has three; that naming
        /// is the only link between the two.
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
        /// Returns the stored VipDTO reference as is, or null when none was set.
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
        /// Shares the list object with the field, so adding ints through this getter changes
        /// ___openFuncSysList__ as well.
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
        /// Returns 10220300, the same number the ProtoExContract attribute on the class carries.
        /// When this id changes, both places have to change together or the two will no longer
        /// match.
        /// </summary>
        public override int DTO_ID
        {
            get { return 10220300; }
        }
    }
}
