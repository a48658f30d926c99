/*
 * Holds one shop's full view: a list of ShopGoodsDTO entries plus the shop type, refresh count,
 * close space, an ever-open flag and a refresh cost, followed by the shared alter block of
 * twenty-three fields. Fields 2 to 5 match ShopStateDTO in name, type and number, so the
 * shop-level values line up between the two classes, and goodsList and refreshCost are the extras.
 * Each public field has a pass-through property, and DTO_ID returns 10420100, the contract number.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto
{
/// <summary>
/// This number is kept equal to the DTO_ID value further down. The two are separate literals, so an
/// edit must touch both.
/// </summary>
[ProtoExContract(10420100)]
public class ShopInfoDTO : DTO, WithAlterDTO {
  /// <summary>
  /// Each ShopGoodsDTO in this list carries its own alter block, so alter data can sit both on this
  /// object and on every nested entry. The list is null, not empty, until it is assigned.
  /// </summary>
  [ProtoExField(1)]public List<ShopGoodsDTO> __goodsList__;
  [ProtoExField(2)]public int __shopType__;
  /// <summary>
  /// This field is declared before number 3 but carries 4, so the numbers do not follow source
  /// order. refreshTimes keeps 4 and closeSpace keeps 3, exactly as in ShopStateDTO, so moving
  /// these lines does not renumber anything.
  /// </summary>
  [ProtoExField(4)]public int __refreshTimes__;
  [ProtoExField(3)]public long __closeSpace__;
  [ProtoExField(5)]public bool __everOpen__;
  /// <summary>
  /// refreshCost has the same ActionResultDTO type as the buyAction field of ShopGoodsDTO.
  /// </summary>
  [ProtoExField(6)]public ActionResultDTO __refreshCost__;
  [ProtoExField(100000)]public List<ResourcesAlterDTO> ___resourcesAlterList__;
  [ProtoExField(100100)]public List<FighterReceiveDTO> ___fighterReceiveList__;
  [ProtoExField(100200)]public List<GoodsAlterDTO> ___goodsAlterList__;
  [ProtoExField(100300)]public List<MissionAlterDTO> ___missionAlterList__;
  [ProtoExField(100400)]public VipDTO ___vipAlter__;
  [ProtoExField(100500)]public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
  [ProtoExField(100700)]public CampaignChapterDTO ___campaignChapterAlter__;
  [ProtoExField(100800)]public AwardListDTO ___campaignGodAward__;
  [ProtoExField(100900)]public List<ShopStateDTO> ___shopStateAlterList__;
  [ProtoExField(101000)]public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
  [ProtoExField(101100)]public TotemSecretDTO ___totemSecretUpdate__;
  [ProtoExField(101200)]public List<FighterReceiveExpDTO> ___receiveExps__;
  [ProtoExField(101300)]public ColosseoRankAlertDTO ___colosseoRankAlter__;
  [ProtoExField(101400)]public NewMailDTO ___newMail__;
  [ProtoExField(101500)]public List<TrialDTO> ___trialAlterList__;
  [ProtoExField(101600)]public List<int> ___openFuncSysList__;
  /// <summary>
  /// ___shopAlterList__ and ___openFuncSysList__ hold plain ints, unlike the DTO-typed fields
  /// around them.
  /// </summary>
  [ProtoExField(101700)]public List<int> ___shopAlterList__;
  [ProtoExField(101800)]public List<FightStatusChangeDTO> ___fightStatusChangeList__;
  [ProtoExField(101900)]public TeamInfoDTO ___expeditionTeamStatusAlter__;
  [ProtoExField(102000)]public GameDTO ___game__;
  [ProtoExField(102100)]public List<PayPlanDTO> ___payPlanAlterList__;
  [ProtoExField(102200)]public UnionCastleDTO ___castle__;
  [ProtoExField(102300)]public UnionWarInfoDTO ___unionWarInfo__;
  /// <summary>
  /// Nothing is initialised here, so goodsList, refreshCost and every alter list start as null,
  /// everOpen as false and the numbers as 0.
  /// </summary>
  public ShopInfoDTO() {
  }
  /// <summary>
  /// Assigning goodsList stores the given list reference, so entries the caller adds to that list
  /// afterwards appear here too.
  /// </summary>
  public List<ShopGoodsDTO> goodsList { get { return __goodsList__; } set { __goodsList__ = value; } }
  public int shopType { get { return __shopType__; } set { __shopType__ = value; } }
  public int refreshTimes { get { return __refreshTimes__; } set { __refreshTimes__ = value; } }
  /// <summary>
  /// closeSpace is a long, while refreshTimes and shopType are ints. The setters store values as
  /// given, without bounds checks.
  /// </summary>
  public long closeSpace { get { return __closeSpace__; } set { __closeSpace__ = value; } }
  public bool everOpen { get { return __everOpen__; } set { __everOpen__ = value; } }
  public ActionResultDTO refreshCost { get { return __refreshCost__; } set { __refreshCost__ = value; } }
  public List<ResourcesAlterDTO> _resourcesAlterList { get { return ___resourcesAlterList__; } set { ___resourcesAlterList__ = value; } }
  public List<FighterReceiveDTO> _fighterReceiveList { get { return ___fighterReceiveList__; } set { ___fighterReceiveList__ = value; } }
  public List<GoodsAlterDTO> _goodsAlterList { get { return ___goodsAlterList__; } set { ___goodsAlterList__ = value; } }
  public List<MissionAlterDTO> _missionAlterList { get { return ___missionAlterList__; } set { ___missionAlterList__ = value; } }
  public VipDTO _vipAlter { get { return ___vipAlter__; } set { ___vipAlter__ = value; } }
  public List<CampaignLevelsDTO> _campaignLevelsAlterList { get { return ___campaignLevelsAlterList__; } set { ___campaignLevelsAlterList__ = value; } }
  public CampaignChapterDTO _campaignChapterAlter { get { return ___campaignChapterAlter__; } set { ___campaignChapterAlter__ = value; } }
  public AwardListDTO _campaignGodAward { get { return ___campaignGodAward__; } set { ___campaignGodAward__ = value; } }
  public List<ShopStateDTO> _shopStateAlterList { get { return ___shopStateAlterList__; } set { ___shopStateAlterList__ = value; } }
  public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels { get { return ___expeditionChallangeLevels__; } set { ___expeditionChallangeLevels__ = value; } }
  public TotemSecretDTO _totemSecretUpdate { get { return ___totemSecretUpdate__; } set { ___totemSecretUpdate__ = value; } }
  public List<FighterReceiveExpDTO> _receiveExps { get { return ___receiveExps__; } set { ___receiveExps__ = value; } }
  public ColosseoRankAlertDTO _colosseoRankAlter { get { return ___colosseoRankAlter__; } set { ___colosseoRankAlter__ = value; } }
  public NewMailDTO _newMail { get { return ___newMail__; } set { ___newMail__ = value; } }
  public List<TrialDTO> _trialAlterList { get { return ___trialAlterList__; } set { ___trialAlterList__ = value; } }
  public List<int> _openFuncSysList { get { return ___openFuncSysList__; } set { ___openFuncSysList__ = value; } }
  public List<int> _shopAlterList { get { return ___shopAlterList__; } set { ___shopAlterList__ = value; } }
  public List<FightStatusChangeDTO> _fightStatusChangeList { get { return ___fightStatusChangeList__; } set { ___fightStatusChangeList__ = value; } }
  public TeamInfoDTO _expeditionTeamStatusAlter { get { return ___expeditionTeamStatusAlter__; } set { ___expeditionTeamStatusAlter__ = value; } }
  public GameDTO _game { get { return ___game__; } set { ___game__ = value; } }
  public List<PayPlanDTO> _payPlanAlterList { get { return ___payPlanAlterList__; } set { ___payPlanAlterList__ = value; } }
  public UnionCastleDTO _castle { get { return ___castle__; } set { ___castle__ = value; } }
  public UnionWarInfoDTO _unionWarInfo { get { return ___unionWarInfo__; } set { ___unionWarInfo__ = value; } }
  /// <summary>
  /// Returns 10420100 on every call; no field influences it.
  /// </summary>
  public override int DTO_ID {
     get { return 10420100; }
  }
  }
}
