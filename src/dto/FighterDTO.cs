/*
 * Holds one fighter's full record as a contract type. It carries identity, experience, level,
 * star, type, quality, equipment, wares, skills, abilities and a list of FightStatusDTO entries
 * under tags 2 to 15. After these comes the same alteration block, tagged from 100000, that
 * FightStatusDTO and FighterInfoDTO carry. Each field is public and mirrored by a pass-through
 * property with no validation. Each FightStatusDTO in __fightStatusList__ has its own alteration
 * block, so alteration data can sit at two levels within one fighter. DTO_ID returns the contract
 * number 10130300.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto{
		 //英雄信息 
		 [ProtoExContract (10130300)] 
		public class FighterDTO :DTO,WithAlterDTO{ 
			//===== fields =====
			[ProtoExField(2)] 
			public long __id__;//英雄ID 
			[ProtoExField(3)] 
			public int __power__;
			[ProtoExField(4)] 
			public long __exp__;//经验
			[ProtoExField(5)] 
			public long __maxExp__;
			[ProtoExField(6)] 
			public int __itemID__;//基础的英雄配置信息
			[ProtoExField(7)] 
			public int __level__;//等级
			[ProtoExField(8)] 
			public int __star__;//星级
			[ProtoExField(9)] 
			public int __fighterType__;//战斗类型
			[ProtoExField(10)] 
			public List<EquipDTO> __equipList__;
			[ProtoExField(11)] 
			public int __qualityID__;//当前品质
			[ProtoExField(12)] 
			public List<WareDTO> __wareList__;//遗产列表
			[ProtoExField(13)] 
			public List<SkillDTO> __skillList__;
			/// <summary>
			/// __fightAbilitys__ is a single object rather than a list, and it is also null until
			/// assigned.
			/// </summary>
			[ProtoExField(14)] 
			public FightAbilitysDTO __fightAbilitys__;//战斗属性
			/// <summary>
			/// Tags 12 to 15 here hold lists and an ability object, whereas FighterInfoDTO uses the
			/// same tags 12 to 15 for HP, MP, maxHP and maxMP. A tag number is only meaningful
			/// together with the class it appears in.
			/// </summary>
			[ProtoExField(15)]
			public List<FightStatusDTO> __fightStatusList__;
			/// <summary>
			/// This alteration block matches FightStatusDTO and FighterInfoDTO member for member.
			/// Adding, removing or renumbering a field here without doing the same in the other two
			/// makes the three classes diverge.
			/// </summary>
			[ProtoExField(100000)]
			public List<ResourcesAlterDTO> ___resourcesAlterList__;//资源变更信息
			[ProtoExField(100100)]
			public List<FighterReceiveDTO> ___fighterReceiveList__;//获得英雄
			[ProtoExField(100200)]
			public List<GoodsAlterDTO> ___goodsAlterList__;//物品变更信息
			[ProtoExField(100300)]
			public List<MissionAlterDTO> ___missionAlterList__;//任务变更信息
			[ProtoExField(100400)]
			public VipDTO ___vipAlter__;//vip变更信息
			[ProtoExField(100500)]
			public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;//城关是否可以领取宝箱
			[ProtoExField(100700)]
			public CampaignChapterDTO ___campaignChapterAlter__;//章节信息是否最大通关
			[ProtoExField(100800)]
			public AwardListDTO ___campaignGodAward__;//奖励信息
			[ProtoExField(100900)]
			public List<ShopStateDTO> ___shopStateAlterList__;//商店变更
			[ProtoExField(101000)]
			public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;//更新的远征关卡列表
			[ProtoExField(101100)]
			public TotemSecretDTO ___totemSecretUpdate__;//秘密圣殿摸一次的翻牌结果
			[ProtoExField(101200)]
			public List<FighterReceiveExpDTO> ___receiveExps__;//英雄经验变更信息
			[ProtoExField(101300)]
			public ColosseoRankAlertDTO ___colosseoRankAlter__;//科洛塞奥排名变更
			[ProtoExField(101400)]
			public NewMailDTO ___newMail__;//新邮件
			[ProtoExField(101500)]
			public List<TrialDTO> ___trialAlterList__;//试炼通关怪物ID
			[ProtoExField(101600)]
			public List<int> ___openFuncSysList__;//开启系统列表
			[ProtoExField(101700)]
			public List<int> ___shopAlterList__;//商店商品位是否变更
			[ProtoExField(101800)]
			public List<FightStatusChangeDTO> ___fightStatusChangeList__;//战斗中的状态变更
			[ProtoExField(101900)]
			public TeamInfoDTO ___expeditionTeamStatusAlter__;//远征组队信息状态变更
			[ProtoExField(102000)]
			public GameDTO ___game__;//游戏状态对象
			[ProtoExField(102100)]
			public List<PayPlanDTO> ___payPlanAlterList__;//支付计划变更
			[ProtoExField(102200)]
			public UnionCastleDTO ___castle__;//城堡对象
			[ProtoExField(102300)]
			public UnionWarInfoDTO ___unionWarInfo__;//工会战对象
			//===== properties =====
			public long id{
				 // Every property from here down is a plain pass-through to its public field, with
				 // no range check, copying or null handling.
				 get{ return __id__; }
				 set{ __id__ = value; }
			}
			public int power{
				 get{ return __power__; }
				 set{ __power__ = value; }
			}
			public long exp{
				 get{ return __exp__; }
				 set{ __exp__ = value; }
			}
			public long maxExp{
				 get{ return __maxExp__; }
				 set{ __maxExp__ = value; }
			}
			public int itemID{
				 get{ return __itemID__; }
				 set{ __itemID__ = value; }
			}
			public int level{
				 get{ return __level__; }
				 set{ __level__ = value; }
			}
			public int star{
				 get{ return __star__; }
				 set{ __star__ = value; }
			}
			public int fighterType{
				 get{ return __fighterType__; }
				 set{ __fighterType__ = value; }
			}
			public  List<EquipDTO> equipList{
				 // Assigning a list stores the caller's reference, so later changes made through
				 // either holder are visible to both.
				 get{ return __equipList__; }
				 set{ __equipList__ = value; }
			}
			public int qualityID{
				 get{ return __qualityID__; }
				 set{ __qualityID__ = value; }
			}
			public List<WareDTO> wareList {
				get { return __wareList__; }
				set { __wareList__ = value; }
			}
			public List<SkillDTO> skillList{
				 get{ return __skillList__; }
				 set{ __skillList__ = value; }
			}
			public FightAbilitysDTO fightAbilitys{
				 get{ return __fightAbilitys__; }
				 set{ __fightAbilitys__ = value; }
			}
			public List<FightStatusDTO> fightStatusList{
				 // Reading a fighter's per-fight state means walking this list of FightStatusDTO
				 // objects. Each entry's own alteration fields are separate from the alteration
				 // fields on this fighter.
				 get{ return __fightStatusList__; }
				 set{ __fightStatusList__ = value; }
			}
			public List<ResourcesAlterDTO> _resourcesAlterList {
				// The alteration properties return null until their field is set, just as the
				// underlying fields do.
				get { return ___resourcesAlterList__; }
				set { ___resourcesAlterList__ = value; }
			}
			public List<FighterReceiveDTO> _fighterReceiveList {
				get { return ___fighterReceiveList__; }
				set { ___fighterReceiveList__ = value; }
			}
			public List<GoodsAlterDTO> _goodsAlterList {
				get { return ___goodsAlterList__; }
				set { ___goodsAlterList__ = value; }
			}
			public List<MissionAlterDTO> _missionAlterList {
				get { return ___missionAlterList__; }
				set { ___missionAlterList__ = value; }
			}
			public VipDTO _vipAlter {
				get { return ___vipAlter__; }
				set { ___vipAlter__ = value; }
			}
			public List<CampaignLevelsDTO> _campaignLevelsAlterList {
				get { return ___campaignLevelsAlterList__; }
				set { ___campaignLevelsAlterList__ = value; }
			}
			public CampaignChapterDTO _campaignChapterAlter {
				get { return ___campaignChapterAlter__; }
				set { ___campaignChapterAlter__ = value; }
			}
			public AwardListDTO _campaignGodAward {
				get { return ___campaignGodAward__; }
				set { ___campaignGodAward__ = value; }
			}
			public List<ShopStateDTO> _shopStateAlterList {
				get { return ___shopStateAlterList__; }
				set { ___shopStateAlterList__ = value; }
			}
			public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
				get { return ___expeditionChallangeLevels__; }
				set { ___expeditionChallangeLevels__ = value; }
			}
			public TotemSecretDTO _totemSecretUpdate {
				get { return ___totemSecretUpdate__; }
				set { ___totemSecretUpdate__ = value; }
			}
			public List<FighterReceiveExpDTO> _receiveExps {
				get { return ___receiveExps__; }
				set { ___receiveExps__ = value; }
			}
			public ColosseoRankAlertDTO _colosseoRankAlter {
				get { return ___colosseoRankAlter__; }
				set { ___colosseoRankAlter__ = value; }
			}
			public NewMailDTO _newMail {
				get { return ___newMail__; }
				set { ___newMail__ = value; }
			}
			public List<TrialDTO> _trialAlterList {
				get { return ___trialAlterList__; }
				set { ___trialAlterList__ = value; }
			}
			public List<int> _openFuncSysList {
				get { return ___openFuncSysList__; }
				set { ___openFuncSysList__ = value; }
			}
			public List<int> _shopAlterList {
				get { return ___shopAlterList__; }
				set { ___shopAlterList__ = value; }
			}
			public List<FightStatusChangeDTO> _fightStatusChangeList {
				get { return ___fightStatusChangeList__; }
				set { ___fightStatusChangeList__ = value; }
			}
			public TeamInfoDTO _expeditionTeamStatusAlter {
				get { return ___expeditionTeamStatusAlter__; }
				set { ___expeditionTeamStatusAlter__ = value; }
			}
			public GameDTO _game {
				get { return ___game__; }
				set { ___game__ = value; }
			}
			public List<PayPlanDTO> _payPlanAlterList {
				// As with the other list properties, the setter keeps the caller's reference, so
				// the list is shared rather than copied.
				get { return ___payPlanAlterList__; }
				set { ___payPlanAlterList__ = value; }
			}
			public UnionCastleDTO _castle {
				get { return ___castle__; }
				set { ___castle__ = value; }
			}
			public UnionWarInfoDTO _unionWarInfo {
				get { return ___unionWarInfo__; }
				set { ___unionWarInfo__ = value; }
			}
		    public override int DTO_ID {
		        // Returns 10130300, matching the ProtoExContract number on this class. Both
		        // literals have to change together for the two to stay equal.
		        get {
		            return 10130300;
		        }
		    }
		 } 
	}
