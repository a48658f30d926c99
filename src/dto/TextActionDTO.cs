using System;
using System.Collections.Generic;
using bralania.core;
namespace dto{//CS
	using java = bralania;
	
	//CS settings 10
	//annotation
    [ProtoExContract(10530406)]
	public  class TextActionDTO : DTO, WithAlterDTO {

        //CS settings 20
		//annotation
        [ProtoExField(3)]
		public int __actionID__;//操作码 int
        /// <summary>
        /// key uses tag 200000, above the shared 100000 to 102300 block, so it cannot collide with
        /// a change-list tag when new ones are added.
        /// </summary>
        [ProtoExField(200000)]
		public string __key__;//key String
        [ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;//资源列表 List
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
        [ProtoExField(102000)]
		public GameDTO ___game__;
        [ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
        [ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
        [ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
        //CS settings 30

		public  int actionID {
            // The setter takes any int. The value is stored with no range check.
            set{ 
             __actionID__ = value;
            }//CS getset
			get{ 
             return __actionID__;
            }//CS getset
        }//CS property

		public  string key {
            // key may be null when tag 200000 was not sent, so check it before comparing or
            // hashing.
            set{ 
             __key__ = value;
            }//CS getset
			get{ 
             return __key__;
            }//CS getset
        }//CS property

		/// <summary>
		/// The change-list accessors keep and return the reference itself, so callers share the
		/// list with this message.
		/// </summary>
		public  List<ResourcesAlterDTO> _resourcesAlterList {
            set{ 
             ___resourcesAlterList__ = value;
            }//CS getset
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
        /// This must stay the same as ProtoExContract(10530406) on the class.
        /// </summary>
        public  override int DTO_ID{get{
            return 10530406;
        }}//CS getonly
	}//CS clazz
}//namespace
