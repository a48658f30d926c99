using System.Collections.Generic;
using bralania.core;
namespace dto{//CS
	using java = bralania;
	
	//CS settings 10
	//annotation
    [ProtoExContract(1000)]
	public  class TestDTO : DTO, WithAlterDTO {

        //CS settings 20
		//annotation
        [ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;//资源列表 List
        /// <summary>
        /// This class has no fields of its own, only the shared change-list block. Its tags must
        /// stay the same as in the other classes that share it.
        /// </summary>
        [ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;//卡牌列表 List
        [ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;//物品列表 List
        [ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;//任务列表 List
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
        /// <summary>
        /// The field types in this block must match, tag for tag, the ones in
        /// SkillUpgradeRequestListDTO, TeamInfoDTO and TextActionDTO.
        /// </summary>
        [ProtoExField(102000)]
		public GameDTO ___game__;
        [ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
        [ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
        [ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
        //CS settings 30

		public  List<ResourcesAlterDTO> _resourcesAlterList {
            // The accessors copy nothing: the setter stores the reference and the getter returns
            // it.
            set{ 
             ___resourcesAlterList__ = value;
            }//CS getset
			// A list the server did not send reads back as null, not as an empty list.
			get{ 
             return ___resourcesAlterList__;
            }//CS getset
        }//CS property

		public  List<FighterReceiveDTO> _fighterReceiveList {
            set{ 
             ___fighterReceiveList__ = value;
            }//CS getset
			get{ 
             return ___fighterReceiveList__;
            }//CS getset
        }//CS property

		public  List<GoodsAlterDTO> _goodsAlterList {
            set{ 
             ___goodsAlterList__ = value;
            }//CS getset
			get{ 
             return ___goodsAlterList__;
            }//CS getset
        }//CS property

		public  List<MissionAlterDTO> _missionAlterList {
            set{ 
             ___missionAlterList__ = value;
            }//CS getset
			get{ 
             return ___missionAlterList__;
            }//CS getset
        }//CS property

		public  VipDTO _vipAlter {
            set{ 
             ___vipAlter__ = value;
            }//CS getset
			get{ 
             return ___vipAlter__;
            }//CS getset
        }//CS property

		public  List<CampaignLevelsDTO> _campaignLevelsAlterList {
            set{ 
             ___campaignLevelsAlterList__ = value;
            }//CS getset
			get{ 
             return ___campaignLevelsAlterList__;
            }//CS getset
        }//CS property

		public  CampaignChapterDTO _campaignChapterAlter {
            set{ 
             ___campaignChapterAlter__ = value;
            }//CS getset
			get{ 
             return ___campaignChapterAlter__;
            }//CS getset
        }//CS property

		public  AwardListDTO _campaignGodAward {
            set{ 
             ___campaignGodAward__ = value;
            }//CS getset
			get{ 
             return ___campaignGodAward__;
            }//CS getset
        }//CS property

		public  List<ShopStateDTO> _shopStateAlterList {
            set{ 
             ___shopStateAlterList__ = value;
            }//CS getset
			get{ 
             return ___shopStateAlterList__;
            }//CS getset
        }//CS property

		public  List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
            set{ 
             ___expeditionChallangeLevels__ = value;
            }//CS getset
			get{ 
             return ___expeditionChallangeLevels__;
            }//CS getset
        }//CS property

		public  TotemSecretDTO _totemSecretUpdate {
            set{ 
             ___totemSecretUpdate__ = value;
            }//CS getset
			get{ 
             return ___totemSecretUpdate__;
            }//CS getset
        }//CS property

		public  List<FighterReceiveExpDTO> _receiveExps {
            set{ 
             ___receiveExps__ = value;
            }//CS getset
			get{ 
             return ___receiveExps__;
            }//CS getset
        }//CS property

		public  ColosseoRankAlertDTO _colosseoRankAlter {
            set{ 
             ___colosseoRankAlter__ = value;
            }//CS getset
			get{ 
             return ___colosseoRankAlter__;
            }//CS getset
        }//CS property

		public  NewMailDTO _newMail {
            set{ 
             ___newMail__ = value;
            }//CS getset
			get{ 
             return ___newMail__;
            }//CS getset
        }//CS property

		public  List<TrialDTO> _trialAlterList {
            set{ 
             ___trialAlterList__ = value;
            }//CS getset
			get{ 
             return ___trialAlterList__;
            }//CS getset
        }//CS property

		public  List<int> _openFuncSysList {
            set{ 
             ___openFuncSysList__ = value;
            }//CS getset
			get{ 
             return ___openFuncSysList__;
            }//CS getset
        }//CS property

		public  List<int> _shopAlterList {
            set{ 
             ___shopAlterList__ = value;
            }//CS getset
			get{ 
             return ___shopAlterList__;
            }//CS getset
        }//CS property

		public  List<FightStatusChangeDTO> _fightStatusChangeList {
            set{ 
             ___fightStatusChangeList__ = value;
            }//CS getset
			get{ 
             return ___fightStatusChangeList__;
            }//CS getset
        }//CS property

		public  TeamInfoDTO _expeditionTeamStatusAlter {
            set{ 
             ___expeditionTeamStatusAlter__ = value;
            }//CS getset
			get{ 
             return ___expeditionTeamStatusAlter__;
            }//CS getset
        }//CS property

		public  GameDTO _game {
            set{ 
             ___game__ = value;
            }//CS getset
			get{ 
             return ___game__;
            }//CS getset
        }//CS property

		public  List<PayPlanDTO> _payPlanAlterList {
            set{ 
             ___payPlanAlterList__ = value;
            }//CS getset
			get{ 
             return ___payPlanAlterList__;
            }//CS getset
        }//CS property

		public  UnionCastleDTO _castle {
            set{ 
             ___castle__ = value;
            }//CS getset
			get{ 
             return ___castle__;
            }//CS getset
        }//CS property

		public  UnionWarInfoDTO _unionWarInfo {
            set{ 
             ___unionWarInfo__ = value;
            }//CS getset
			get{ 
             return ___unionWarInfo__;
            }//CS getset
        }//CS property

        /// <summary>
        /// This must stay the same as ProtoExContract(1000). It is much smaller than the other
        /// contract ids here, so do not give another class the same number.
        /// </summary>
        public  override int DTO_ID{get{
            return 1000;
        }}//CS getonly
	}//CS clazz
}//namespace
