/*
 * Holds a compact fighter record: an index, identity and progression values, and current and
 * maximum HP and MP, followed by the shared alteration block from tag 100000. Six members (tags 2,
 * 6, 7, 8, 9 and 11) reuse the tag numbers FighterDTO gives to the same-named fields. Tags 3 to 5
 * and 10 are absent, and tags 12 to 15 hold different members than in FighterDTO. All fields are
 * public and wrapped by pass-through properties, and DTO_ID returns the contract number 10131000.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto{
		 //玩家英雄信息 
		 [ProtoExContract (10131000)] 
		public class FighterInfoDTO :DTO,WithAlterDTO{ 
			//===== fields =====
			[ProtoExField(1)] 
			public int __index__;//位置
			[ProtoExField(2)] 
			public long __id__;//英雄ID
			[ProtoExField(6)] 
			public int __itemID__;//基础的英雄配置信息
			[ProtoExField(7)] 
			public int __level__;//等级
			[ProtoExField(8)] 
			public int __star__;//星级
			[ProtoExField(9)] 
			public int __fighterType__;//战斗类型
			/// <summary>
			/// Tag 10, which carries FighterDTO's equipment list, has no field here, so this record
			/// holds no equipment data.
			/// </summary>
			[ProtoExField(11)] 
			public int __qualityID__;//当前品质
			[ProtoExField(12)] 
			public int __HP__;
			[ProtoExField(13)] 
			public int __MP__;
			[ProtoExField(14)] 
			public int __maxHP__;
			[ProtoExField(15)] 
			public int __maxMP__;//最大Mana
			/// <summary>
			/// This alteration block is identical in tags and types to the one in FightStatusDTO
			/// and FighterDTO, and every field in it starts null.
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
			public int index{
				 // Getters and setters here pass straight through to the public fields. Writing
				 // either route changes the same value.
				 get{ return __index__; }
				 set{ __index__ = value; }
			}
			public long id{
				 get{ return __id__; }
				 set{ __id__ = value; }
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
			public int qualityID{
				 get{ return __qualityID__; }
				 set{ __qualityID__ = value; }
			}
			public int HP{
				 // The HP and MP setters store only the current value. Lowering maxHP afterwards
				 // does not clamp HP, and raising it does not refill HP.
				 get{ return __HP__; }
				 set{ __HP__ = value; }
			}
			public int MP{
				 get{ return __MP__; }
				 set{ __MP__ = value; }
			}
			public int maxHP{
				 get{ return __maxHP__; }
				 set{ __maxHP__ = value; }
			}
			public int maxMP{
				 get{ return __maxMP__; }
				 set{ __maxMP__ = value; }
			}
			public List<ResourcesAlterDTO> _resourcesAlterList {
				// The alteration properties follow the same pass-through pattern and return null
				// until their field is assigned.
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
				// List setters keep the caller's reference, so a list assigned here is shared with
				// the caller rather than copied.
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
		        // Returns 10131000, the same number written in ProtoExContract on this class. The
		        // two are separate literals and only stay equal if edited together.
		        get {
		            return 10131000;
		        }
		    }
		 } 
	}
