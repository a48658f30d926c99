using System;
using System.Collections.Generic;
using bralania.core;
namespace dto{//CS
	using java = bralania;
	
	//CS settings 10
	//annotation
    [ProtoExContract(10220400)]
	public  class TeamInfoDTO : DTO, WithAlterDTO {

        //CS settings 20
		//annotation
        [ProtoExField(1)]
		public long __id__;//玩家ID long
        /// <summary>
        /// Player fields use tags 1 to 10 and the shared change lists start at 100000, so new
        /// player fields have room below 100000.
        /// </summary>
        [ProtoExField(2)]
		public int __itemID__;//头像ID int
        [ProtoExField(3)]
		public string __name__;//玩家姓名 String
        [ProtoExField(4)]
		public int __head__;//主角头像 int
        [ProtoExField(5)]
		public int __level__;//玩家等级 int
        /// <summary>
        /// The unionName tag 8 is written before tags 6 and 7. Matching goes by tag number, not by
        /// the order of lines, so moving this line has no effect but changing the number does.
        /// </summary>
        [ProtoExField(8)]
		public string __unionName__;//联盟名 String
        [ProtoExField(6)]
		public int __createSID__;//创建区SID int
        [ProtoExField(7)]
		public int __gender__;//性别 int
        /// <summary>
        /// formations is null, not empty, when the server sends none, so check it before reading a
        /// count.
        /// </summary>
        [ProtoExField(9)]
		public List<FormationInfoDTO> __formations__;//阵型信息 < FormationInfoDTO>
        /// <summary>
        /// playerID (tag 10) is a separate value from id (tag 1). By its note it is the in-battle
        /// player id, so the two may differ and should not be used in place of each other.
        /// </summary>
        [ProtoExField(10)]
		public long __playerID__;//虚拟化的玩家ID（在战斗中用到） long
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
        /// <summary>
        /// This type has a field of its own type TeamInfoDTO, so a message can nest inside itself.
        /// Any code that walks these objects must stop at a null field.
        /// </summary>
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

		public  long id {
            // The setter stores the value with no range check, so any long is accepted as id.
            set{ 
             __id__ = value;
            }//CS getset
			get{ 
             return __id__;
            }//CS getset
        }//CS property

		public  int itemID {
            set{ 
             __itemID__ = value;
            }//CS getset
			get{ 
             return __itemID__;
            }//CS getset
        }//CS property

		public  string name {
            set{ 
             __name__ = value;
            }//CS getset
			get{ 
             return __name__;
            }//CS getset
        }//CS property

		public  int head {
            set{ 
             __head__ = value;
            }//CS getset
			get{ 
             return __head__;
            }//CS getset
        }//CS property

		public  int level {
            set{ 
             __level__ = value;
            }//CS getset
			get{ 
             return __level__;
            }//CS getset
        }//CS property

		public  string unionName {
            set{ 
             __unionName__ = value;
            }//CS getset
			get{ 
             return __unionName__;
            }//CS getset
        }//CS property

		public  int createSID {
            set{ 
             __createSID__ = value;
            }//CS getset
			get{ 
             return __createSID__;
            }//CS getset
        }//CS property

		public  int gender {
            set{ 
             __gender__ = value;
            }//CS getset
			get{ 
             return __gender__;
            }//CS getset
        }//CS property

		/// <summary>
		/// The setter keeps the list reference it is given. Changes made through that reference
		/// also show up here.
		/// </summary>
		public  List<FormationInfoDTO> formations {
            set{ 
             __formations__ = value;
            }//CS getset
			get{ 
             return __formations__;
            }//CS getset
        }//CS property

		/// <summary>
		/// The setter stores the value as it is and does not check it against id.
		/// </summary>
		public  long playerID {
            set{ 
             __playerID__ = value;
            }//CS getset
			get{ 
             return __playerID__;
            }//CS getset
        }//CS property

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

		/// <summary>
		/// The getter returns the nested TeamInfoDTO or null, depending on whether the server
		/// filled tag 101900.
		/// </summary>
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
        /// This must stay the same as the number in ProtoExContract(10220400).
        /// </summary>
        public  override int DTO_ID{get{
            return 10220400;
        }}//CS getonly
	}//CS clazz
}//namespace
