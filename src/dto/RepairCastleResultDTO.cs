/*
 * Holds the data of one result message as plain public fields, each tagged with a ProtoExField
 * number, plus one property per field that reads and writes that same field with nothing in
 * between. Fields 1 and 2 hold an award list and a union castle. The fields numbered from 100000
 * upward form a block of optional lists and single objects, and every other class in this document
 * declares that block with the same numbers and types. No member calls another, each instance's
 * fields are its only state, and the fields can be set in any order.
 */
namespace dto
{
    using bralania.core;
    using System.Collections.Generic;

    /// <summary>
    /// The number in this attribute is the same literal that DTO_ID returns at the end of the
    /// class, so changing one without the other leaves the two disagreeing.
    /// </summary>
    [ProtoExContract(10921600)]
    public class RepairCastleResultDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// Numbers 1 and 2 belong to this class alone. A new field of its own needs a number not
        /// already used in this class, including the numbers of the 100000 block below.
        /// </summary>
        [ProtoExField(1)]
        public AwardListDTO __award__;
        /// <summary>
        /// This has the same type as ___castle__ (number 102200) but is a separate field. The
        /// castle and _castle properties read and write different storage, so setting one leaves
        /// the other as it was.
        /// </summary>
        [ProtoExField(2)]
        public UnionCastleDTO __castle__;
        /// <summary>
        /// The block shared with the other classes starts here. Each entry keeps the same number
        /// and type in every class, so code written against one class's block matches the others.
        /// Reference fields stay null until they are assigned.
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
        /// VipDTO and the other single-object entries hold at most one value each, while the List
        /// entries can hold any number of values. An unassigned list is null, not empty.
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
        /// <summary>
        /// This is not the same field as __castle__ above; see that field.
        /// </summary>
        [ProtoExField(102200)]
        public UnionCastleDTO ___castle__;
        [ProtoExField(102300)]
        public UnionWarInfoDTO ___unionWarInfo__;

        /// <summary>
        /// Each property is a bare pass-through: the getter returns the field and the setter stores
        /// the value given, null included, with no check or copy. The property and the public field
        /// are therefore two ways to reach one value.
        /// </summary>
        public AwardListDTO award
        {
            get => 
                this.__award__;
            set
            {
                this.__award__ = value;
            }
        }

        public UnionCastleDTO castle
        {
            get => 
                this.__castle__;
            set
            {
                this.__castle__ = value;
            }
        }

        /// <summary>
        /// Properties for the shared block take the field name with its first two and last two
        /// underscores dropped. That is why they begin with a single underscore, unlike award and
        /// castle.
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

        /// <summary>
        /// This returns ___castle__ (number 102200), not __castle__; the castle property above is
        /// the one for number 2.
        /// </summary>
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
        /// This returns 10921600, the literal also given to ProtoExContract on this class. It is
        /// fixed per class and does not depend on any field.
        /// </summary>
        public override int DTO_ID =>
            10921600;
    }
}
