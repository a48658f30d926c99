/*
 * Holds reminder values for a player: record times for colosseo and chat, the last notice time,
 * and flags for new mail, union feast and union war. It also holds the int accBuyFundNum, followed
 * by the alteration block shared with RanklistRankFieldDTO and ReloginDTO. Each value is a public
 * field tagged with a ProtoExField number, and a same-named property reads and writes it with no
 * further logic. DTO_ID returns the number also given to ProtoExContract.
 */
using System.Collections.Generic;
using bralania.core;
using dto;
namespace dto {
   /// <summary>
   /// 10010700 here must match the value DTO_ID returns. The two literals are separate and have to
   /// be edited together.
   /// </summary>
   [ProtoExContract(10010700)]
   public class RemindDTO : DTO, WithAlterDTO {
      /// <summary>
      /// The three time fields are longs stored exactly as set. The class neither converts them nor
      /// compares them with each other or with any clock.
      /// </summary>
      [ProtoExField(1)]
      public long __colosseoNewRecordTime__;
      /// <summary>
      /// __newMail__ is a bool at tag 2 and is unrelated in type to ___newMail__, the NewMailDTO at
      /// tag 101400. The properties newMail and _newMail reach them separately.
      /// </summary>
      [ProtoExField(2)]
      public bool __newMail__;
      [ProtoExField(3)]
      public long __chatNewRecordTime__;
      [ProtoExField(4)]
      public long __noticeLastTime__;
      /// <summary>
      /// __unionFeast__ and __unionWar__ are plain bools that default to false. Nothing here ties
      /// them to ___unionWarInfo__ or ___castle__ in the alteration block.
      /// </summary>
      [ProtoExField(5)]
      public bool __unionFeast__;
      /// <summary>
      /// accBuyFundNum is an int with no range check, so zero, negative and large values all pass
      /// through unchanged.
      /// </summary>
      [ProtoExField(6)]
      public int __accBuyFundNum__;
      [ProtoExField(7)]
      public bool __unionWar__;
      /// <summary>
      /// From here to tag 102300 the fields repeat the alteration block of the other two classes
      /// with the same tags and types. A change here belongs in all three.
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
      /// The constructor assigns nothing, so every bool starts false, every number starts zero, and
      /// every alteration list and nested DTO starts null.
      /// </summary>
      public RemindDTO () {}
      public long colosseoNewRecordTime { get { return __colosseoNewRecordTime__; } set { __colosseoNewRecordTime__ = value; } }
      /// <summary>
      /// newMail returns only the bool flag and never looks at _newMail. The flag can therefore be
      /// false while _newMail is set, or true while it is null.
      /// </summary>
      public bool newMail { get { return __newMail__; } set { __newMail__ = value; } }
      public long chatNewRecordTime { get { return __chatNewRecordTime__; } set { __chatNewRecordTime__ = value; } }
      public long noticeLastTime { get { return __noticeLastTime__; } set { __noticeLastTime__ = value; } }
      public bool unionFeast { get { return __unionFeast__; } set { __unionFeast__ = value; } }
      public int accBuyFundNum { get { return __accBuyFundNum__; } set { __accBuyFundNum__ = value; } }
      public bool unionWar { get { return __unionWar__; } set { __unionWar__ = value; } }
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
      /// <summary>
      /// _newMail returns the NewMailDTO object, which stays null until something assigns it.
      /// </summary>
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
      /// Returns 10010700 for every instance, independent of any field value.
      /// </summary>
      public override int DTO_ID { get { return 10010700; } }
   }
}
