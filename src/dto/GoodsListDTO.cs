/*
 * Carries a list of GoodsDTO entries together with a block of 23 alter fields. Each value is
 * stored in a public field tagged with a ProtoExField number and mirrored by a pass-through
 * property, so reading or writing either one touches the same storage. There are no field
 * initializers and the constructor body is empty, so every list and object starts null until a
 * caller assigns it. The number 10370200 appears both in the class attribute and in DTO_ID.
 */
using System.Collections.Generic;

using bralania.core;

namespace dto
{
   /// <summary>
   /// The contract number here and the value returned by DTO_ID at the end of the class are both
   /// 10370200, and changing one leaves the other as it was.
   /// </summary>
   [ProtoExContractAttribute(10370200)]
   public class GoodsListDTO : DTO,WithAlterDTO
   {
	      /// <summary>
	      /// Payload field number 1 sits far below the alter block, which starts at 100000, so new
	      /// payload fields can take small numbers without meeting the block. The backing name is
	      /// the property name wrapped in double underscores.
	      /// </summary>
	      [ProtoExField(1)] public  List<GoodsDTO> __goodsList__ ;
	      /// <summary>
	      /// The alter block, from here to the unionWarInfo field, is declared with the same types,
	      /// names and numbers in GoodsSaleOrderDTO, GoodsSaleOrderListDTO and HandBookCollectDTO.
	      /// Its numbers rise in steps of 100 from 100000 to 102300, with no field at 100600. Each
	      /// class declares its own copy, so an edit to one copy does not reach the others.
	      /// </summary>
	      [ProtoExField(100000)] public  List<ResourcesAlterDTO> ___resourcesAlterList__ ;
	      [ProtoExField(100100)] public  List<FighterReceiveDTO> ___fighterReceiveList__ ;
	      [ProtoExField(100200)] public  List<GoodsAlterDTO> ___goodsAlterList__ ;
	      [ProtoExField(100300)] public  List<MissionAlterDTO> ___missionAlterList__ ;
	      /// <summary>
	      /// Single-object entries such as this one are null when nothing was assigned, while a
	      /// list entry can be either null or set but empty, so readers need to handle both cases.
	      /// </summary>
	      [ProtoExField(100400)] public  VipDTO ___vipAlter__ ;
	      [ProtoExField(100500)] public  List<CampaignLevelsDTO> ___campaignLevelsAlterList__ ;
	      [ProtoExField(100700)] public  CampaignChapterDTO ___campaignChapterAlter__ ;
	      [ProtoExField(100800)] public  AwardListDTO ___campaignGodAward__ ;
	      [ProtoExField(100900)] public  List<ShopStateDTO> ___shopStateAlterList__ ;
	      [ProtoExField(101000)] public  List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__ ;
	      [ProtoExField(101100)] public  TotemSecretDTO ___totemSecretUpdate__ ;
	      [ProtoExField(101200)] public  List<FighterReceiveExpDTO> ___receiveExps__ ;
	      [ProtoExField(101300)] public  ColosseoRankAlertDTO ___colosseoRankAlter__ ;
	      [ProtoExField(101400)] public  NewMailDTO ___newMail__ ;
	      [ProtoExField(101500)] public  List<TrialDTO> ___trialAlterList__ ;
	      /// <summary>
	      /// This field and the next hold plain int lists rather than DTO objects.
	      /// </summary>
	      [ProtoExField(101600)] public  List<int > ___openFuncSysList__ ;
	      [ProtoExField(101700)] public  List<int > ___shopAlterList__ ;
	      [ProtoExField(101800)] public  List<FightStatusChangeDTO> ___fightStatusChangeList__ ;
	      [ProtoExField(101900)] public  TeamInfoDTO ___expeditionTeamStatusAlter__ ;
	      [ProtoExField(102000)] public  GameDTO ___game__ ;
	      [ProtoExField(102100)] public  List<PayPlanDTO> ___payPlanAlterList__ ;
	      [ProtoExField(102200)] public  UnionCastleDTO ___castle__ ;
	      [ProtoExField(102300)] public  UnionWarInfoDTO ___unionWarInfo__ ;
	      /// <summary>
	      /// The constructor allocates nothing, so goodsList must be assigned before a caller adds
	      /// entries to it.
	      /// </summary>
	      public GoodsListDTO()
	      {
	      }

	      /// <summary>
	      /// The getter and setter pass the reference through unchanged, so the list a caller sets
	      /// is the one this DTO holds, and later edits to that list show up here.
	      /// </summary>
	      public List<GoodsDTO>   goodsList
	      {
	             get { return __goodsList__  ; }
	             set { __goodsList__ = value;}
	      }


	      /// <summary>
	      /// Alter-block properties start with a single underscore. Their backing field adds two
	      /// more underscores in front and two behind.
	      /// </summary>
	      public List<ResourcesAlterDTO>   _resourcesAlterList
	      {
	             get { return ___resourcesAlterList__  ; }
	             set { ___resourcesAlterList__ = value;}
	      }


	      public List<FighterReceiveDTO>   _fighterReceiveList
	      {
	             get { return ___fighterReceiveList__  ; }
	             set { ___fighterReceiveList__ = value;}
	      }


	      public List<GoodsAlterDTO>   _goodsAlterList
	      {
	             get { return ___goodsAlterList__  ; }
	             set { ___goodsAlterList__ = value;}
	      }


	      public List<MissionAlterDTO>   _missionAlterList
	      {
	             get { return ___missionAlterList__  ; }
	             set { ___missionAlterList__ = value;}
	      }


	      public VipDTO   _vipAlter
	      {
	             get { return ___vipAlter__  ; }
	             set { ___vipAlter__ = value;}
	      }


	      public List<CampaignLevelsDTO>   _campaignLevelsAlterList
	      {
	             get { return ___campaignLevelsAlterList__  ; }
	             set { ___campaignLevelsAlterList__ = value;}
	      }


	      public CampaignChapterDTO   _campaignChapterAlter
	      {
	             get { return ___campaignChapterAlter__  ; }
	             set { ___campaignChapterAlter__ = value;}
	      }


	      public AwardListDTO   _campaignGodAward
	      {
	             get { return ___campaignGodAward__  ; }
	             set { ___campaignGodAward__ = value;}
	      }


	      public List<ShopStateDTO>   _shopStateAlterList
	      {
	             get { return ___shopStateAlterList__  ; }
	             set { ___shopStateAlterList__ = value;}
	      }


	      public List<ExpeditionChallangeLevelsDTO>   _expeditionChallangeLevels
	      {
	             get { return ___expeditionChallangeLevels__  ; }
	             set { ___expeditionChallangeLevels__ = value;}
	      }


	      public TotemSecretDTO   _totemSecretUpdate
	      {
	             get { return ___totemSecretUpdate__  ; }
	             set { ___totemSecretUpdate__ = value;}
	      }


	      public List<FighterReceiveExpDTO>   _receiveExps
	      {
	             get { return ___receiveExps__  ; }
	             set { ___receiveExps__ = value;}
	      }


	      public ColosseoRankAlertDTO   _colosseoRankAlter
	      {
	             get { return ___colosseoRankAlter__  ; }
	             set { ___colosseoRankAlter__ = value;}
	      }


	      public NewMailDTO   _newMail
	      {
	             get { return ___newMail__  ; }
	             set { ___newMail__ = value;}
	      }


	      public List<TrialDTO>   _trialAlterList
	      {
	             get { return ___trialAlterList__  ; }
	             set { ___trialAlterList__ = value;}
	      }


	      public List<int >   _openFuncSysList
	      {
	             get { return ___openFuncSysList__  ; }
	             set { ___openFuncSysList__ = value;}
	      }


	      public List<int >   _shopAlterList
	      {
	             get { return ___shopAlterList__  ; }
	             set { ___shopAlterList__ = value;}
	      }


	      public List<FightStatusChangeDTO>   _fightStatusChangeList
	      {
	             get { return ___fightStatusChangeList__  ; }
	             set { ___fightStatusChangeList__ = value;}
	      }


	      public TeamInfoDTO   _expeditionTeamStatusAlter
	      {
	             get { return ___expeditionTeamStatusAlter__  ; }
	             set { ___expeditionTeamStatusAlter__ = value;}
	      }


	      public GameDTO   _game
	      {
	             get { return ___game__  ; }
	             set { ___game__ = value;}
	      }


	      public List<PayPlanDTO>   _payPlanAlterList
	      {
	             get { return ___payPlanAlterList__  ; }
	             set { ___payPlanAlterList__ = value;}
	      }


	      public UnionCastleDTO   _castle
	      {
	             get { return ___castle__  ; }
	             set { ___castle__ = value;}
	      }


	      /// <summary>
	      /// _unionWarInfo is the last property of the block, and the properties follow the same
	      /// order as the field declarations above.
	      /// </summary>
	      public UnionWarInfoDTO   _unionWarInfo
	      {
	             get { return ___unionWarInfo__  ; }
	             set { ___unionWarInfo__ = value;}
	      }


       /// <summary>
       /// DTO_ID returns a literal rather than reading the attribute, so it keeps returning
       /// 10370200 even if the attribute number is edited.
       /// </summary>
       public override int DTO_ID {
           get {
	              return 10370200;
           }
       }
   }
}
