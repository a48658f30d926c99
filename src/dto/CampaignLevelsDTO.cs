/*
 * Carries the state of one campaign level as a message object. Low-numbered fields hold the
 * level's own values. A second block of fields, tagged from 100000 upward, carries side updates
 * that travel in the same message. Each value lives in a public field marked with a ProtoExField
 * number. A property with the same name minus the double underscores reads and writes that field
 * directly, so code may use either and sees the same value. Nothing is computed here: every field
 * keeps its default until a caller or a deserializer sets it, and DTO_ID repeats the number given
 * to ProtoExContract.
 */
using System.Collections.Generic;

namespace dto
{
    /// <summary>
    /// 章节关卡信息
    /// </summary>
    [bralania.core.ProtoExContract(10330300)]
    public class CampaignLevelsDTO : DTO, WithAlterDTO
    {	
        /// <summary>
        /// Sets nothing, so a new instance has every int at 0 and every list and object reference
        /// at null. Code that reads the update lists must test for null rather than expect an empty
        /// list.
        /// </summary>
        public CampaignLevelsDTO() { }

        /// <summary>
        /// This class's own fields use tags 1 and 5 to 10, and the update block starts at 100000,
        /// so the two ranges cannot clash. Keeping any new own field below 100000 keeps that split.
        /// </summary>
        [bralania.core.ProtoExField(1)]
        public int __levelsID__;
        /// <summary>
        /// The property adds no check or conversion, so any int, including a negative one, is
        /// stored as given.
        /// </summary>
        public int levelsID { get { return this.__levelsID__; } set { this.__levelsID__ = value; } }
        
        [bralania.core.ProtoExField(5)]
        public int __remainTimes__;
        /// <summary>
        /// This is a plain int with no bound enforced here. An explicit 0 cannot be told apart from
        /// a field that was never set, since both read as 0.
        /// </summary>
        public int remainTimes { get { return this.__remainTimes__; } set { this.__remainTimes__ = value; } }
        
        [bralania.core.ProtoExField(6)]
        public int __star__;
        public int star { get { return this.__star__; } set { this.__star__ = value; } }
        
        [bralania.core.ProtoExField(7)]
        public int __state__;
        /// <summary>
        /// The state is held as a raw int, and this class gives no meaning to any particular value.
        /// </summary>
        public int state { get { return this.__state__; } set { this.__state__ = value; } }
        
        [bralania.core.ProtoExField(8)]
        public ActionResultDTO __buyTimesCost__;
        /// <summary>
        /// This is a reference to another result object. It stays null when no cost was set, so
        /// callers must check it before reading from it.
        /// </summary>
        public ActionResultDTO buyTimesCost { get { return this.__buyTimesCost__; } set { this.__buyTimesCost__ = value; } }
        
        [bralania.core.ProtoExField(9)]
        public int __buyTimes__;
        /// <summary>
        /// buyTimes and the limit below are stored independently, and nothing in this class keeps
        /// one at or below the other.
        /// </summary>
        public int buyTimes { get { return this.__buyTimes__; } set { this.__buyTimes__ = value; } }
        
        [bralania.core.ProtoExField(10)]
        public int __buyLimitTimes__;
        public int buyLimitTimes { get { return this.__buyLimitTimes__; } set { this.__buyLimitTimes__ = value; } }
        

        /// <summary>
	    /// 资源
	    ///</summary>
	    [bralania.core.ProtoExField(100000)]
	    public List<ResourcesAlterDTO> ___resourcesAlterList__;
	    /// <summary>
	    /// From here to the end, the update block repeats field for field, with the same names,
	    /// types and tag numbers, in every WithAlterDTO class alongside. The same tag therefore
	    /// always names the same kind of update in each of them.
	    /// </summary>
	    public List<ResourcesAlterDTO> _resourcesAlterList { get { return this.___resourcesAlterList__; } set { this.___resourcesAlterList__ = value; } }
	
	    /// <summary>
	    /// 添加和更新的武将
	    ///</summary>
	    [bralania.core.ProtoExField(100100)]
	    public List<FighterReceiveDTO> ___fighterReceiveList__;
	    public List<FighterReceiveDTO> _fighterReceiveList { get { return this.___fighterReceiveList__; } set { this.___fighterReceiveList__ = value; } }
	
	    /// <summary>
	    /// 非武将物品
	    ///</summary>
	    [bralania.core.ProtoExField(100200)]
	    public List<GoodsAlterDTO> ___goodsAlterList__;
	    public List<GoodsAlterDTO> _goodsAlterList { get { return this.___goodsAlterList__; } set { this.___goodsAlterList__ = value; } }
	
	    /// <summary>
	    /// 活动任务更新
	    ///</summary>
	    [bralania.core.ProtoExField(100300)]
	    public List<MissionAlterDTO> ___missionAlterList__;
	    public List<MissionAlterDTO> _missionAlterList { get { return this.___missionAlterList__; } set { this.___missionAlterList__ = value; } }
	
	    /// <summary>
	    /// VIPS信息更新
	    ///</summary>
	    [bralania.core.ProtoExField(100400)]
	    public VipDTO ___vipAlter__;
	    public VipDTO _vipAlter { get { return this.___vipAlter__; } set { this.___vipAlter__ = value; } }
	
	    /// <summary>
	    /// 章节关卡信息
	    ///</summary>
	    [bralania.core.ProtoExField(100500)]
	    public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
	    /// <summary>
	    /// This list holds instances of this same class, so each element can carry its own nested
	    /// update block as well as its level values. The list is null unless it is set.
	    /// </summary>
	    public List<CampaignLevelsDTO> _campaignLevelsAlterList { get { return this.___campaignLevelsAlterList__; } set { this.___campaignLevelsAlterList__ = value; } }
	
	    /// <summary>
	    /// 章节信息
	    ///</summary>
	    [bralania.core.ProtoExField(100700)]
	    public CampaignChapterDTO ___campaignChapterAlter__;
	    public CampaignChapterDTO _campaignChapterAlter { get { return this.___campaignChapterAlter__; } set { this.___campaignChapterAlter__ = value; } }
	
	    /// <summary>
	    /// 无双战场副本奖励展示
	    ///</summary>
	    [bralania.core.ProtoExField(100800)]
	    public AwardListDTO ___campaignGodAward__;
	    public AwardListDTO _campaignGodAward { get { return this.___campaignGodAward__; } set { this.___campaignGodAward__ = value; } }
	
	    /// <summary>
	    /// 商店状态信息更新
	    ///</summary>
	    [bralania.core.ProtoExField(100900)]
	    public List<ShopStateDTO> ___shopStateAlterList__;
	    public List<ShopStateDTO> _shopStateAlterList { get { return this.___shopStateAlterList__; } set { this.___shopStateAlterList__ = value; } }
	
	    /// <summary>
	    /// 远征挑战关卡非武将更新信息
	    ///</summary>
	    [bralania.core.ProtoExField(101000)]
	    public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
	    public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels { get { return this.___expeditionChallangeLevels__; } set { this.___expeditionChallangeLevels__ = value; } }
	
	    /// <summary>
	    /// 万魔图更新信息
	    ///</summary>
	    [bralania.core.ProtoExField(101100)]
	    public TotemSecretDTO ___totemSecretUpdate__;
	    public TotemSecretDTO _totemSecretUpdate { get { return this.___totemSecretUpdate__; } set { this.___totemSecretUpdate__ = value; } }
	
	    /// <summary>
	    /// 挂机经验
	    ///</summary>
	    [bralania.core.ProtoExField(101200)]
	    public List<FighterReceiveExpDTO> ___receiveExps__;
	    public List<FighterReceiveExpDTO> _receiveExps { get { return this.___receiveExps__; } set { this.___receiveExps__ = value; } }
	
	    /// <summary>
	    /// 天梯排名（单独拿出来，保障即时性，高值会从各个接口返回）
	    ///</summary>
	    [bralania.core.ProtoExField(101300)]
	    public ColosseoRankAlertDTO ___colosseoRankAlter__;
	    /// <summary>
	    /// The rank and mail updates are single objects rather than lists. Null means no update of
	    /// that kind is present in this message.
	    /// </summary>
	    public ColosseoRankAlertDTO _colosseoRankAlter { get { return this.___colosseoRankAlter__; } set { this.___colosseoRankAlter__ = value; } }
	
	    /// <summary>
	    /// 邮件告警（单独拿出来，保障即时性，高值会从各个接口返回）
	    ///</summary>
	    [bralania.core.ProtoExField(101400)]
	    public NewMailDTO ___newMail__;
	    public NewMailDTO _newMail { get { return this.___newMail__; } set { this.___newMail__ = value; } }
	
	    /// <summary>
	    /// 试炼更新信息
	    ///</summary>
	    [bralania.core.ProtoExField(101500)]
	    public List<TrialDTO> ___trialAlterList__;
	    public List<TrialDTO> _trialAlterList { get { return this.___trialAlterList__; } set { this.___trialAlterList__ = value; } }
	
	    /// <summary>
	    /// 功能开放系统更新列表
	    ///</summary>
	    [bralania.core.ProtoExField(101600)]
	    public List<int> ___openFuncSysList__;
	    /// <summary>
	    /// These plain int lists keep whatever order and duplicates they are given. No element is
	    /// checked here.
	    /// </summary>
	    public List<int> _openFuncSysList { get { return this.___openFuncSysList__; } set { this.___openFuncSysList__ = value; } }
	
	    /// <summary>
	    /// 商店刷新列表
	    ///</summary>
	    [bralania.core.ProtoExField(101700)]
	    public List<int> ___shopAlterList__;
	    public List<int> _shopAlterList { get { return this.___shopAlterList__; } set { this.___shopAlterList__ = value; } }
	
	    /// <summary>
	    /// 武将状态改变列表
	    ///</summary>
	    [bralania.core.ProtoExField(101800)]
	    public List<FightStatusChangeDTO> ___fightStatusChangeList__;
	    public List<FightStatusChangeDTO> _fightStatusChangeList { get { return this.___fightStatusChangeList__; } set { this.___fightStatusChangeList__ = value; } }
	
	    /// <summary>
	    /// 远征队状态信息（测试用）
	    ///</summary>
	    [bralania.core.ProtoExField(101900)]
	    public TeamInfoDTO ___expeditionTeamStatusAlter__;
	    public TeamInfoDTO _expeditionTeamStatusAlter { get { return this.___expeditionTeamStatusAlter__; } set { this.___expeditionTeamStatusAlter__ = value; } }
	
	    /// <summary>
	    /// 今日体力加成更新
	    ///</summary>
	    [bralania.core.ProtoExField(102000)]
	    public GameDTO ___game__;
	    public GameDTO _game { get { return this.___game__; } set { this.___game__ = value; } }
	
	    /// <summary>
	    /// 充值计划信息更新列表
	    ///</summary>
	    [bralania.core.ProtoExField(102100)]
	    public List<PayPlanDTO> ___payPlanAlterList__;
	    public List<PayPlanDTO> _payPlanAlterList { get { return this.___payPlanAlterList__; } set { this.___payPlanAlterList__ = value; } }
	
	    /// <summary>
	    /// 攻城略地变化信息
	    ///</summary>
	    [bralania.core.ProtoExField(102200)]
	    public UnionCastleDTO ___castle__;
	    public UnionCastleDTO _castle { get { return this.___castle__; } set { this.___castle__ = value; } }
	
	    /// <summary>
	    /// 攻城战变化信息
	    ///</summary>
	    [bralania.core.ProtoExField(102300)]
	    public UnionWarInfoDTO ___unionWarInfo__;
	    public UnionWarInfoDTO _unionWarInfo { get { return this.___unionWarInfo__; } set { this.___unionWarInfo__ = value; } }

        /// <summary>
        /// Returns 10330300, the same number as the ProtoExContract attribute on the class. Nothing
        /// in the code ties the two together, so changing one without the other leaves them out of
        /// step.
        /// </summary>
        public override int DTO_ID {
            get { return 10330300; }
        }
    }
}
