/*
 * Holds one fight-time status record as a contract type. It has six combat fields tagged 1 to 6,
 * then a block of alteration fields tagged from 100000 upward. That block appears unchanged, tag
 * for tag and type for type, in FighterDTO and FighterInfoDTO. Every field is public and is also
 * wrapped by a property that reads or writes it with no checks, so both routes share one storage
 * slot. DTO_ID returns the same number as the class-level ProtoExContract attribute.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto{
		 //战斗用状态 
		 [ProtoExContract (10131200)] 
		public class FightStatusDTO :DTO,WithAlterDTO{ 
			//===== fields =====
			[ProtoExField(1)] 
			public long __formationID__;
			[ProtoExField(2)] 
			public int __currentHP__;//当前血量 
			/// <summary>
			/// No range is enforced on HP or MP, so zero or negative values are stored as given.
			/// Nothing keeps lowestHP at or below currentHP, so a status with currentHP 50 and
			/// lowestHP 80 is kept exactly as set.
			/// </summary>
			[ProtoExField(3)] 
			public int __currentMP__;//当前Mana 
			[ProtoExField(4)] 
			public int __lowestHP__;//最低血量
			[ProtoExField(5)] 
			public bool __dead__;//死亡状态
			/// <summary>
			/// dead and deadTime are independent fields. Setting dead to false leaves deadTime
			/// unchanged, so a reader has to look at both rather than infer one from the other.
			/// </summary>
			[ProtoExField(6)] 
			public int __deadTime__;//复活时间
			/// <summary>
			/// From this tag on, every field is a reference type that stays null until assigned.
			/// Check for null before iterating a list or reading a member of one of these objects.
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
			/// <summary>
			/// The two List&lt;int&gt; fields carry bare integers with no element type of their
			/// own. Their meaning rests entirely on whoever fills them.
			/// </summary>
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
			public long formationID{
				 // Each getter and setter passes straight through to its public field. Code that
				 // writes __formationID__ directly and code that uses formationID see the same
				 // value.
				 get{ return __formationID__; }
				 set{ __formationID__ = value; }
			}
			public int currentHP{
				 get{ return __currentHP__; }
				 set{ __currentHP__ = value; }
			}
			public int currentMP{
				 get{ return __currentMP__; }
				 set{ __currentMP__ = value; }
			}
			public int lowestHP{
				 get{ return __lowestHP__; }
				 set{ __lowestHP__ = value; }
			}
			public  bool dead{
				 get{ return __dead__; }
				 set{ __dead__ = value; }
			}
			public int deadTime{
				 get{ return __deadTime__; }
				 set{ __deadTime__ = value; }
			}
			public List<ResourcesAlterDTO> _resourcesAlterList {
				// The single-underscore properties expose the alteration block with the same plain
				// pass-through as the combat properties. They return null until the matching field
				// is set.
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
				// Setters store the caller's list reference rather than a copy. Later edits to
				// that list show up here, and edits made through this property show up for the
				// caller.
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
		        // Returns 10131200, the number also given to ProtoExContract on this class. The
		        // two occurrences are separate literals, so changing one without the other leaves
		        // them out of step.
		        get {
		            return 10131200;
		        }
		    }
		 } 
	}
