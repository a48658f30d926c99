/*
 * Holds one row of a ranked list as a plain data object. The row's own values are rank, player
 * level, name, ID, head, gender and power, plus union name, ID, chairman, level, member counts,
 * notice and power. After them comes the alteration block that ReloginDTO and RemindDTO also
 * carry. Every value lives in a public field tagged with a ProtoExField number, and a property
 * with the same base name reads and writes that field directly. DTO_ID hands back the number given
 * to ProtoExContract, so both name one message type.
 */
using System.Collections.Generic;
using bralania.core;
using dto;
namespace dto {
   /// <summary>
   /// The literal 10350300 is written twice, here and in DTO_ID. Editing only one of them leaves
   /// the class describing itself with two different numbers.
   /// </summary>
   [ProtoExContract(10350300)]
   public class RanklistRankFieldDTO : DTO, WithAlterDTO {
      /// <summary>
      /// Tags 1 to 19 carry the row's own values, and each tag appears once in the class. The
      /// attribute ties the number to the field, not the name. Renaming a field keeps its tag,
      /// while changing the number moves the field to a different tag.
      /// </summary>
      [ProtoExField(1)]
      public int __rank__;
      [ProtoExField(2)]
      public int __playerLevel__;
      [ProtoExField(3)]
      public string __playerName__;
      /// <summary>
      /// Player ID, union ID, power, id and union power are long. Every other numeric field in the
      /// row is int, so a value that does not fit an int belongs in one of these.
      /// </summary>
      [ProtoExField(4)]
      public long __playerID__;
      [ProtoExField(5)]
      public string __unionName__;
      [ProtoExField(6)]
      public long __unionID__;
      [ProtoExField(7)]
      public string __union_chairman__;
      /// <summary>
      /// Union level, member count and maximum member count are independent ints. Nothing here
      /// checks that the member count stays at or below the maximum, or that any of them is
      /// non-negative.
      /// </summary>
      [ProtoExField(8)]
      public int __union_level__;
      [ProtoExField(9)]
      public int __union_member_num__;
      [ProtoExField(10)]
      public int __max_union_member_num__;
      [ProtoExField(11)]
      public int __playerHead__;
      [ProtoExField(12)]
      public int __markStar__;
      [ProtoExField(13)]
      public int __playerGender__;
      [ProtoExField(14)]
      public string __union_notice__;
      [ProtoExField(15)]
      public int __union_chairman_Level__;
      /// <summary>
      /// __power__ and __union_power__ are separate longs. Setting one never updates the other, and
      /// the class does not sum member power into the union figure.
      /// </summary>
      [ProtoExField(16)]
      public long __power__;
      [ProtoExField(17)]
      public int __itemID__;
      [ProtoExField(18)]
      public long __id__;
      [ProtoExField(19)]
      public long __union_power__;
      /// <summary>
      /// From tag 100000 the fields form the alteration block, numbered in steps of 100 up to
      /// 102300, with no field at 100600. ReloginDTO and RemindDTO declare the same names, types
      /// and tags. A change here has to be repeated in both to keep the three classes identical.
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
      /// <summary>
      /// ___openFuncSysList__ and ___shopAlterList__ hold bare ints rather than DTOs. Their meaning
      /// is not stated anywhere in this class.
      /// </summary>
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
      /// The constructor sets nothing, so every string, list and nested DTO stays null and every
      /// number stays zero until assigned. Code that walks the alteration lists must handle null as
      /// well as an empty list.
      /// </summary>
      public RanklistRankFieldDTO () {}
      /// <summary>
      /// Each property passes straight through to the field with the same name wrapped in double
      /// underscores. There are no checks and no copying, so an assigned list is stored as the same
      /// object, and later edits by the caller show through.
      /// </summary>
      public int rank { get { return __rank__; } set { __rank__ = value; } }
      public int playerLevel { get { return __playerLevel__; } set { __playerLevel__ = value; } }
      public string playerName { get { return __playerName__; } set { __playerName__ = value; } }
      public long playerID { get { return __playerID__; } set { __playerID__ = value; } }
      public string unionName { get { return __unionName__; } set { __unionName__ = value; } }
      public long unionID { get { return __unionID__; } set { __unionID__ = value; } }
      public string union_chairman { get { return __union_chairman__; } set { __union_chairman__ = value; } }
      public int union_level { get { return __union_level__; } set { __union_level__ = value; } }
      public int union_member_num { get { return __union_member_num__; } set { __union_member_num__ = value; } }
      public int max_union_member_num { get { return __max_union_member_num__; } set { __max_union_member_num__ = value; } }
      public int playerHead { get { return __playerHead__; } set { __playerHead__ = value; } }
      public int markStar { get { return __markStar__; } set { __markStar__ = value; } }
      public int playerGender { get { return __playerGender__; } set { __playerGender__ = value; } }
      public string union_notice { get { return __union_notice__; } set { __union_notice__ = value; } }
      public int union_chairman_Level { get { return __union_chairman_Level__; } set { __union_chairman_Level__ = value; } }
      public long power { get { return __power__; } set { __power__ = value; } }
      public int itemID { get { return __itemID__; } set { __itemID__ = value; } }
      public long id { get { return __id__; } set { __id__ = value; } }
      public long union_power { get { return __union_power__; } set { __union_power__ = value; } }
      /// <summary>
      /// The alteration-block properties keep one leading underscore. This separates them from the
      /// row properties above, for example _game here against any plain-named property.
      /// </summary>
      public List<ResourcesAlterDTO> _resourcesAlterList { get { return ___resourcesAlterList__; } set {___resourcesAlterList__ = value;} }
      public List<FighterReceiveDTO> _fighterReceiveList { get { return ___fighterReceiveList__; } set {___fighterReceiveList__ = value;} }
      public List<GoodsAlterDTO> _goodsAlterList { get { return ___goodsAlterList__; } set {___goodsAlterList__ = value;} }
      public List<MissionAlterDTO> _missionAlterList { get { return ___missionAlterList__; } set {___missionAlterList__ = value;} }
      public VipDTO _vipAlter { get { return ___vipAlter__; } set {___vipAlter__ = value;} }
      public List<CampaignLevelsDTO> _campaignLevelsAlterList { get { return ___campaignLevelsAlterList__; } set {___campaignLevelsAlterList__ = value;} }
      public CampaignChapterDTO _campaignChapterAlter { get { return ___campaignChapterAlter__; } set {___campaignChapterAlter__ = value;} }
      public AwardListDTO _campaignGodAward { get { return ___campaignGodAward__; } set {___campaignGodAward__ = value;} }
      public List<ShopStateDTO> _shopStateAlterList { get { return ___shopStateAlterList__; } set {___shopStateAlterList__ = value;} }
      public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels { get { return ___expeditionChallangeLevels__; } set {___expeditionChallangeLevels__ = value;} }
      public TotemSecretDTO _totemSecretUpdate { get { return ___totemSecretUpdate__; } set {___totemSecretUpdate__ = value;} }
      public List<FighterReceiveExpDTO> _receiveExps { get { return ___receiveExps__; } set {___receiveExps__ = value;} }
      public ColosseoRankAlertDTO _colosseoRankAlter { get { return ___colosseoRankAlter__; } set {___colosseoRankAlter__ = value;} }
      public NewMailDTO _newMail { get { return ___newMail__; } set {___newMail__ = value;} }
      public List<TrialDTO> _trialAlterList { get { return ___trialAlterList__; } set {___trialAlterList__ = value;} }
      public List<int> _openFuncSysList { get { return ___openFuncSysList__; } set {___openFuncSysList__ = value;} }
      public List<int> _shopAlterList { get { return ___shopAlterList__; } set {___shopAlterList__ = value;} }
      public List<FightStatusChangeDTO> _fightStatusChangeList { get { return ___fightStatusChangeList__; } set {___fightStatusChangeList__ = value;} }
      public TeamInfoDTO _expeditionTeamStatusAlter { get { return ___expeditionTeamStatusAlter__; } set {___expeditionTeamStatusAlter__ = value;} }
      public GameDTO _game { get { return ___game__; } set {___game__ = value;} }
      public List<PayPlanDTO> _payPlanAlterList { get { return ___payPlanAlterList__; } set {___payPlanAlterList__ = value;} }
      public UnionCastleDTO _castle { get { return ___castle__; } set {___castle__ = value;} }
      public UnionWarInfoDTO _unionWarInfo { get { return ___unionWarInfo__; } set {___unionWarInfo__ = value;} }
      /// <summary>
      /// Overrides DTO_ID from DTO. It ignores every field and returns the constant, so any two
      /// instances report the same ID whatever they hold.
      /// </summary>
      public override int DTO_ID { get { return 10350300; } }
   }
}
