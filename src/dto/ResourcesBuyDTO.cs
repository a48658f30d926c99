/*
 * Describes one purchase entry for a resource: four int fields numbered 1, 2, 3 and 5, followed by
 * the same numbered block that every class in this document carries. Instances appear as elements
 * of ResourcesBuyListDTO.buyList, so each element there brings its own full block as well as its
 * own fields. The properties only pass values to and from the public fields; nothing is computed
 * or checked, and the fields can be set in any order.
 */
namespace dto
{
    using bralania.core;
    using System.Collections.Generic;

    /// <summary>
    /// The contract number 10100300 is repeated as a literal in DTO_ID. The two stay equal only as
    /// long as both are edited together.
    /// </summary>
    [ProtoExContract(10100300)]
    public class ResourcesBuyDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// resType here and resType in ResourcesAlterDTO are both int with number 1, but they live
        /// in different classes and nothing links them.
        /// </summary>
        [ProtoExField(1)]
        public int __resType__;
        /// <summary>
        /// Here __buyTime__ is number 2 and __buyMaxTime__ is number 3, while ResourcesAlterDTO
        /// numbers its same-named fields 8 and 7. Numbers are set per class, so copying a field
        /// between the two classes must not copy its number.
        /// </summary>
        [ProtoExField(2)]
        public int __buyTime__;
        [ProtoExField(3)]
        public int __buyMaxTime__;
        /// <summary>
        /// This field takes number 5, after 3. A new field of this class's own must avoid 1, 2, 3
        /// and 5, as well as the numbers of the shared block.
        /// </summary>
        [ProtoExField(5)]
        public int __multiple__;
        /// <summary>
        /// The shared block begins here, with the same numbers and types as in the other classes.
        /// In a buyList element these fields are separate from the list object's own block, so a
        /// value set on an element is not visible through the list object's fields.
        /// </summary>
        [ProtoExField(100000)]
        public List<ResourcesAlterDTO> ___resourcesAlterList__;
        [ProtoExField(100100)]
        public List<FighterReceiveDTO> ___fighterReceiveList__;
        [ProtoExField(100200)]
        public List<GoodsAlterDTO> ___goodsAlterList__;
        [ProtoExField(100300)]
        public List<MissionAlterDTO> ___missionAlterList__;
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
        /// The properties for this class's own fields read and write the matching field directly.
        /// No relation between buyTime, buyMaxTime and multiple is enforced, so a buyTime above
        /// buyMaxTime, or a multiple of 0, is stored as given.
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

        public int buyTime
        {
            get => 
                this.__buyTime__;
            set
            {
                this.__buyTime__ = value;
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
        /// multiple is stored as a plain int; nothing in this class multiplies any other field by
        /// it.
        /// </summary>
        public int multiple
        {
            get => 
                this.__multiple__;
            set
            {
                this.__multiple__ = value;
            }
        }

        /// <summary>
        /// Shared-block properties drop the outer underscore pairs of their field names, so each
        /// starts with one underscore. Their setters accept null.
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
        /// _openFuncSysList and _shopAlterList are the two int lists in the block. The getter hands
        /// back the stored list itself, so changes made through it show up in the field.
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

        /// <summary>
        /// _castle maps to ___castle__, number 102200. Unlike RepairCastleResultDTO, this class has
        /// no castle field of its own.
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
        /// This is 10100300 for every instance. It is the constant this class reports as its DTO_ID
        /// and it reads no field.
        /// </summary>
        public override int DTO_ID =>
            10100300;
    }
}
