/*
 * Carries a player rename as a serializable message: the old name, the new name and the player's
 * numeric ID under tags 1 to 3, then a block of optional change fields tagged from 100000 upward.
 * The same change block, with the same tags and types, appears in RankDTO and RanklistDTO in this
 * document. Each public property reads and writes its double-underscored field directly, so
 * setting either one has the same effect, and nothing is validated or copied. The DTO_ID override
 * returns the same number that is given to ProtoExContract on the class.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
  [ProtoExContract(10530402)]
  public class PlayerRenameDTO : DTO,WithAlterDTO {

    /// <summary>
    /// Tags 1 to 3 hold the rename data itself. If they are never set, both names stay null and the
    /// ID stays 0.
    /// </summary>
    [ProtoExField(1)]  public string __oldPlayerName__;
    [ProtoExField(2)]  public string __playerName__;
    [ProtoExField(3)]  public long __playerID__;

    /// <summary>
    /// Each accessor touches only its backing field, so a null or empty name is stored exactly as
    /// given.
    /// </summary>
    public string oldPlayerName{set{__oldPlayerName__=value;}get{return __oldPlayerName__;}}
    public string playerName{set{__playerName__=value;}get{return __playerName__;}}
    public long playerID{set{__playerID__=value;}get{return __playerID__;}}

    /// <summary>
    /// The key takes tag 200000, which sits apart from the change block that starts at 100000.
    /// </summary>
    [ProtoExField(200000)] public string __key__;
    /// <summary>
    /// Every change field below is a reference that stays null unless it is set. Lists are held by
    /// reference, so later edits to an assigned list show through this message.
    /// </summary>
    [ProtoExField(100000)] public List<ResourcesAlterDTO> ___resourcesAlterList__;
    [ProtoExField(100100)] public List<FighterReceiveDTO> ___fighterReceiveList__;
    [ProtoExField(100200)] public List<GoodsAlterDTO> ___goodsAlterList__;
    [ProtoExField(100300)] public List<MissionAlterDTO> ___missionAlterList__;
    [ProtoExField(100400)] public VipDTO ___vipAlter__;
    [ProtoExField(100500)] public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
    [ProtoExField(100700)] public CampaignChapterDTO ___campaignChapterAlter__;
    [ProtoExField(100800)] public AwardListDTO ___campaignGodAward__;
    [ProtoExField(100900)] public List<ShopStateDTO> ___shopStateAlterList__;
    [ProtoExField(101000)] public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
    [ProtoExField(101100)] public TotemSecretDTO ___totemSecretUpdate__;
    [ProtoExField(101200)] public List<FighterReceiveExpDTO> ___receiveExps__;
    [ProtoExField(101300)] public ColosseoRankAlertDTO ___colosseoRankAlter__;
    [ProtoExField(101400)] public NewMailDTO ___newMail__;
    [ProtoExField(101500)] public List<TrialDTO> ___trialAlterList__;
    /// <summary>
    /// These two fields hold bare int lists with no wrapper type, unlike most of the other change
    /// fields.
    /// </summary>
    [ProtoExField(101600)] public List<int> ___openFuncSysList__;
    [ProtoExField(101700)] public List<int> ___shopAlterList__;
    [ProtoExField(101800)] public List<FightStatusChangeDTO> ___fightStatusChangeList__;
    [ProtoExField(101900)] public TeamInfoDTO ___expeditionTeamStatusAlter__;
    [ProtoExField(102000)] public GameDTO ___game__;
    [ProtoExField(102100)] public List<PayPlanDTO> ___payPlanAlterList__;
    [ProtoExField(102200)] public UnionCastleDTO ___castle__;
    [ProtoExField(102300)] public UnionWarInfoDTO ___unionWarInfo__;
    public string key{set{__key__=value;}get{return __key__;}} // 钥匙
    public List<ResourcesAlterDTO> _resourcesAlterList{set{___resourcesAlterList__=value;}get{return ___resourcesAlterList__;}} // 资源
    public List<FighterReceiveDTO> _fighterReceiveList{set{___fighterReceiveList__=value;}get{return ___fighterReceiveList__;}} // 获得英雄
    public List<GoodsAlterDTO> _goodsAlterList{set{___goodsAlterList__=value;}get{return ___goodsAlterList__;}} // 道具
    public List<MissionAlterDTO> _missionAlterList{set{___missionAlterList__=value;}get{return ___missionAlterList__;}} // 任务
    public VipDTO _vipAlter{set{___vipAlter__=value;}get{return ___vipAlter__;}} // vip
    public List<CampaignLevelsDTO> _campaignLevelsAlterList{set{___campaignLevelsAlterList__=value;}get{return ___campaignLevelsAlterList__;}} // levels
    public CampaignChapterDTO _campaignChapterAlter{set{___campaignChapterAlter__=value;}get{return ___campaignChapterAlter__;}} // chapter
    public AwardListDTO _campaignGodAward{set{___campaignGodAward__=value;}get{return ___campaignGodAward__;}} // godAward
    public List<ShopStateDTO> _shopStateAlterList{set{___shopStateAlterList__=value;}get{return ___shopStateAlterList__;}} // ShopStateAlter
    public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels{set{___expeditionChallangeLevels__=value;}get{return ___expeditionChallangeLevels__;}} // ExpeditionChallangeLevelsDTO
    public TotemSecretDTO _totemSecretUpdate{set{___totemSecretUpdate__=value;}get{return ___totemSecretUpdate__;}} // totemSecretUpdate
    public List<FighterReceiveExpDTO> _receiveExps{set{___receiveExps__=value;}get{return ___receiveExps__;}} // receiveExps
    public ColosseoRankAlertDTO _colosseoRankAlter{set{___colosseoRankAlter__=value;}get{return ___colosseoRankAlter__;}} // 竞技场排名变动信息
    public NewMailDTO _newMail{set{___newMail__=value;}get{return ___newMail__;}} // 新邮件
    public List<TrialDTO> _trialAlterList{set{___trialAlterList__=value;}get{return ___trialAlterList__;}} // 守炉人修改信息
    public List<int> _openFuncSysList{set{___openFuncSysList__=value;}get{return ___openFuncSysList__;}} // openFuncSysList
    public List<int> _shopAlterList{set{___shopAlterList__=value;}get{return ___shopAlterList__;}} // 商店变更
    public List<FightStatusChangeDTO> _fightStatusChangeList{set{___fightStatusChangeList__=value;}get{return ___fightStatusChangeList__;}} // fightStatusChangeList
    public TeamInfoDTO _expeditionTeamStatusAlter{set{___expeditionTeamStatusAlter__=value;}get{return ___expeditionTeamStatusAlter__;}} // ExpeditionTeamStatusAlter
    public GameDTO _game{set{___game__=value;}get{return ___game__;}} // 游戏属性
    public List<PayPlanDTO> _payPlanAlterList{set{___payPlanAlterList__=value;}get{return ___payPlanAlterList__;}} // payPlanAlter
    public UnionCastleDTO _castle{set{___castle__=value;}get{return ___castle__;}} // castle
    public UnionWarInfoDTO _unionWarInfo{set{___unionWarInfo__=value;}get{return ___unionWarInfo__;}} // unionWarInfo
    /// <summary>
    /// Leaves every field at its default: null for each reference and 0 for the ID.
    /// </summary>
    public PlayerRenameDTO() {}
    /// <summary>
    /// Keep this value equal to the ProtoExContract number on the class; both are 10530402.
    /// </summary>
    public override int DTO_ID { get{ return 10530402; } }
  }
}
