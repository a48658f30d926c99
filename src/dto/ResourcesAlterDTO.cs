/*
 * Holds one record of values about a resource, plus the same block of numbered fields that the
 * other classes in this document declare. Eight fields of its own, numbered 1 to 8, carry ints and
 * two longs. The block from 100000 upward carries lists and single objects, among them a list of
 * ResourcesAlterDTO itself, so an instance can nest further instances of its own type. Every
 * property only reads or writes its matching public field, so the fields are the only state and
 * they can be set in any order.
 */
namespace dto
{
    using bralania.core;
    using System.Collections.Generic;

    /// <summary>
    /// The number 10100200 here matches the literal returned by DTO_ID below. The two are written
    /// separately, so both need the same edit.
    /// </summary>
    [ProtoExContract(10100200)]
    public class ResourcesAlterDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// All of this class's own fields are value types, so an unset one reads as 0 rather than
        /// null, and reading the field cannot tell it apart from an explicit 0.
        /// </summary>
        [ProtoExField(1)]
        public int __resType__;
        [ProtoExField(2)]
        public int __alter__;
        [ProtoExField(3)]
        public int __current__;
        /// <summary>
        /// This field is declared before __recoverAt__ yet is numbered 5, while __recoverAt__ is
        /// numbered 4. The number on each attribute, not the declaration order, ties a field to its
        /// ProtoExField slot, so moving declarations around must carry each attribute along with
        /// its field.
        /// </summary>
        [ProtoExField(5)]
        public int __maxNum__;
        /// <summary>
        /// __recoverAt__ and __nextRcoverTime__ are the only long fields here. The other fields of
        /// this class are int and limited to 2147483647.
        /// </summary>
        [ProtoExField(4)]
        public long __recoverAt__;
        [ProtoExField(6)]
        public long __nextRcoverTime__;
        [ProtoExField(7)]
        public int __buyMaxTime__;
        [ProtoExField(8)]
        public int __buyTime__;
        /// <summary>
        /// This is a list of this same type, so any element may carry its own
        /// ___resourcesAlterList__. Code walking it recursively has to stop on null or empty lists,
        /// and nothing in this class stops an instance from appearing inside its own list.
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
        /// Single-object entries such as VipDTO sit between the list entries. Setting the property
        /// for one replaces the whole object reference rather than merging into the existing
        /// object.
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
        [ProtoExField(101600)]
        public List<int> ___openFuncSysList__;
        [ProtoExField(101700)]
        public List<int> ___shopAlterList__;
        [ProtoExField(101800)]
        public List<FightStatusChangeDTO> ___fightStatusChangeList__;
        [ProtoExField(101900)]
        public TeamInfoDTO ___expeditionTeamStatusAlter__;
        [ProtoExField(102000)]
        public GameDTO ___game__;
        [ProtoExField(102100)]
        public List<PayPlanDTO> ___payPlanAlterList__;
        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        /// <summary>
        /// Properties for this class's own fields keep the field name minus the double underscores
        /// on both sides. They store whatever int is given, negative values included, with no range
        /// check against maxNum or buyMaxTime.
        /// </summary>
        public int resType
        {
            get => 
                this.__resType__;
            set
            {
                this.__resType__ = value;
            }
        }

        public int alter
        {
            get => 
                this.__alter__;
            set
            {
                this.__alter__ = value;
            }
        }

        /// <summary>
        /// current and maxNum are independent fields. The setter does not clamp current to maxNum,
        /// so any relation between them is left to the code that fills them.
        /// </summary>
        public int current
        {
            get => 
                this.__current__;
            set
            {
                this.__current__ = value;
            }
        }

        public int maxNum
        {
            get => 
                this.__maxNum__;
            set
            {
                this.__maxNum__ = value;
            }
        }

        public long recoverAt
        {
            get => 
                this.__recoverAt__;
            set
            {
                this.__recoverAt__ = value;
            }
        }

        public long nextRcoverTime
        {
            get => 
                this.__nextRcoverTime__;
            set
            {
                this.__nextRcoverTime__ = value;
            }
        }

        public int buyMaxTime
        {
            get => 
                this.__buyMaxTime__;
            set
            {
                this.__buyMaxTime__ = value;
            }
        }

        /// <summary>
        /// buyTime and buyMaxTime are separate ints, and no link between them is enforced here.
        /// ResourcesBuyDTO declares fields with the same names but different numbers: 2 and 3
        /// there, against 8 and 7 here.
        /// </summary>
        public int buyTime
        {
            get => 
                this.__buyTime__;
            set
            {
                this.__buyTime__ = value;
            }
        }

        /// <summary>
        /// The shared-block properties follow the same pass-through pattern. Setting one to null
        /// stores null, and the getter then returns null.
        /// </summary>
        public List<ResourcesAlterDTO> _resourcesAlterList
        {
            get => 
                this.___resourcesAlterList__;
            set
            {
                this.___resourcesAlterList__ = value;
            }
        }

        public List<FighterReceiveDTO> _fighterReceiveList
        {
            get => 
                this.___fighterReceiveList__;
            set
            {
                this.___fighterReceiveList__ = value;
            }
        }

        public List<GoodsAlterDTO> _goodsAlterList
        {
            get => 
                this.___goodsAlterList__;
            set
            {
                this.___goodsAlterList__ = value;
            }
        }

        public List<MissionAlterDTO> _missionAlterList
        {
            get => 
                this.___missionAlterList__;
            set
            {
                this.___missionAlterList__ = value;
            }
        }

        public VipDTO _vipAlter
        {
            get => 
                this.___vipAlter__;
            set
            {
                this.___vipAlter__ = value;
            }
        }

        public List<CampaignLevelsDTO> _campaignLevelsAlterList
        {
            get => 
                this.___campaignLevelsAlterList__;
            set
            {
                this.___campaignLevelsAlterList__ = value;
            }
        }

        public CampaignChapterDTO _campaignChapterAlter
        {
            get => 
                this.___campaignChapterAlter__;
            set
            {
                this.___campaignChapterAlter__ = value;
            }
        }

        public AwardListDTO _campaignGodAward
        {
            get => 
                this.___campaignGodAward__;
            set
            {
                this.___campaignGodAward__ = value;
            }
        }

        public List<ShopStateDTO> _shopStateAlterList
        {
            get => 
                this.___shopStateAlterList__;
            set
            {
                this.___shopStateAlterList__ = value;
            }
        }

        public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
        {
            get => 
                this.___expeditionChallangeLevels__;
            set
            {
                this.___expeditionChallangeLevels__ = value;
            }
        }

        public TotemSecretDTO _totemSecretUpdate
        {
            get => 
                this.___totemSecretUpdate__;
            set
            {
                this.___totemSecretUpdate__ = value;
            }
        }

        public List<FighterReceiveExpDTO> _receiveExps
        {
            get => 
                this.___receiveExps__;
            set
            {
                this.___receiveExps__ = value;
            }
        }

        public ColosseoRankAlertDTO _colosseoRankAlter
        {
            get => 
                this.___colosseoRankAlter__;
            set
            {
                this.___colosseoRankAlter__ = value;
            }
        }

        public NewMailDTO _newMail
        {
            get => 
                this.___newMail__;
            set
            {
                this.___newMail__ = value;
            }
        }

        public List<TrialDTO> _trialAlterList
        {
            get => 
                this.___trialAlterList__;
            set
            {
                this.___trialAlterList__ = value;
            }
        }

        /// <summary>
        /// This is an int list, so its entries are bare numbers rather than objects. Duplicates and
        /// order are kept as given, since the property does not touch the list.
        /// </summary>
        public List<int> _openFuncSysList
        {
            get => 
                this.___openFuncSysList__;
            set
            {
                this.___openFuncSysList__ = value;
            }
        }

        public List<int> _shopAlterList
        {
            get => 
                this.___shopAlterList__;
            set
            {
                this.___shopAlterList__ = value;
            }
        }

        public List<FightStatusChangeDTO> _fightStatusChangeList
        {
            get => 
                this.___fightStatusChangeList__;
            set
            {
                this.___fightStatusChangeList__ = value;
            }
        }

        public TeamInfoDTO _expeditionTeamStatusAlter
        {
            get => 
                this.___expeditionTeamStatusAlter__;
            set
            {
                this.___expeditionTeamStatusAlter__ = value;
            }
        }

        public GameDTO _game
        {
            get => 
                this.___game__;
            set
            {
                this.___game__ = value;
            }
        }

        public List<PayPlanDTO> _payPlanAlterList
        {
            get => 
                this.___payPlanAlterList__;
            set
            {
                this.___payPlanAlterList__ = value;
            }
        }

        public UnionCastleDTO _castle
        {
            get => 
                this.___castle__;
            set
            {
                this.___castle__ = value;
            }
        }

        public UnionWarInfoDTO _unionWarInfo
        {
            get => 
                this.___unionWarInfo__;
            set
            {
                this.___unionWarInfo__ = value;
            }
        }

        /// <summary>
        /// This is fixed at 10100200 whatever the fields contain, matching the contract attribute
        /// at the top of the class.
        /// </summary>
        public override int DTO_ID =>
            10100200;
    }
}
