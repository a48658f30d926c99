/*
 * Holds a list of HandBookCollectDTO entries under tag 1, followed by a block of change lists and
 * single change objects tagged from 100000 to 102300. Every tagged field is public and also
 * wrapped by a property. Each property's getter and setter read and write that same field with no
 * checks, copies or defaults, so either form can be used. Nothing is assigned at construction, so
 * every member stays null until something sets it. DTO_ID reports the same number that the
 * ProtoExContract attribute on the class carries.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// The class derives from DTO and implements WithAlterDTO. The number given to ProtoExContract
	/// here is the same value that DTO_ID returns at the end of the class, so the two must be
	/// changed together.
	/// </summary>
	[ProtoExContract(10690100)]
	public class HandBookDTO : DTO, WithAlterDTO {
		/// <summary>
		/// This is the only field outside the change block. The change block's tags rise in steps
		/// of 100 from 100000 to 102300, with no field on 100600, so the low tag numbers stay free
		/// for this class's own data.
		/// </summary>
		[ProtoExField(1)]
		public List<HandBookCollectDTO> __collectList__;

		#region with resource、goods、fighter alert
		/** 货币改变*/
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;

		/** 增加武将*/
		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;

		/** 物品改变*/
		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;

		/**　任务改变　*/
		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;

		/** vip信息改变 */
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;

		/** 关卡改变 */
		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;


		/** 章节的排名信息改变*/
		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;

		/** 章节的排名奖励信息改变*/
		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;

		/** 神秘商店刷新状态信息改变*/
		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;

		/** 远征改变 */
		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

		/** 图腾秘藏打开状态*/
		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;

		/** 增加武将，在点将台等但获得经验的武将*/
		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;

		/** 竞技场排名修改*/
		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;

		/** 新邮件头 */
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;

		/** 试炼修改信息 */
		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;

		/** 新开放功能,当某个功能开发时,新开放列表>0,若此列表之中>0,则需要返回给用户进行存储*/
		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;

		/** 商店被修改,包括增加和减少*/
		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;

		/** 武将状态发生改变*/
		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;

		/** 远征队伍状态发生了改变*/
		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;

		/// <summary>
		/// The last four tags, 102000 through 102300, hold a GameDTO, a list of PayPlanDTO, a
		/// UnionCastleDTO and a UnionWarInfoDTO. They are stored and read exactly like the
		/// commented tags above them.
		/// </summary>
		[ProtoExField(102000)]
		public GameDTO ___game__;

		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;

		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;

		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;

		#endregion

		/// <summary>
		/// The constructor assigns nothing, so each list and object field starts as null and must
		/// be assigned before any of its members is dereferenced.
		/// </summary>
		public HandBookDTO() {
		}

		/// <summary>
		/// The property shares storage with __collectList__. The setter stores the reference it is
		/// given and the getter returns that reference, so adding to the returned list changes this
		/// DTO's contents directly.
		/// </summary>
		public List<HandBookCollectDTO> collectList {
			set {
				__collectList__ = value;
			}
			get {
				return __collectList__;
			}
		}

		#region resource alert、goods alert
		/** 货币改变*/
		public List<ResourcesAlterDTO> _resourcesAlterList {
			get {
				return ___resourcesAlterList__;
			}
			set {
				___resourcesAlterList__ = value;
			}
		}

		/** 增加武将*/
		public List<FighterReceiveDTO> _fighterReceiveList {
			get {
				return ___fighterReceiveList__;
			}
			set {
				___fighterReceiveList__ = value;
			}
		}

		/** 物品改变*/
		public List<GoodsAlterDTO> _goodsAlterList {
			get {
				return ___goodsAlterList__;
			}
			set {
				___goodsAlterList__ = value;
			}
		}

		/** 任务改变 */
		public List<MissionAlterDTO> _missionAlterList {
			get {
				return ___missionAlterList__;
			}
			set {
				___missionAlterList__ = value;
			}
		}

		/** vip信息改变 */
		public VipDTO _vipAlter {
			get {
				return ___vipAlter__;
			}
			set {
				___vipAlter__ = value;
			}
		}

		/** 关卡改变 */
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get {
				return ___campaignLevelsAlterList__;
			}
			set {
				___campaignLevelsAlterList__ = value;
			}
		}

		/** 章节信息的排名改变 */
		public CampaignChapterDTO _campaignChapterAlter {
			get {
				return ___campaignChapterAlter__;
			}
			set {
				___campaignChapterAlter__ = value;
			}
		}

		/** 神灵秘社的排名奖励信息改变*/
		public AwardListDTO _campaignGodAward {
			get {
				return ___campaignGodAward__;
			}
			set {
				___campaignGodAward__ = value;
			}
		}

		/** 神秘商店刷新状态信息改变*/
		public List<ShopStateDTO> _shopStateAlterList {
			get {
				return ___shopStateAlterList__;
			}
			set {
				___shopStateAlterList__ = value;
			}
		}

		/** 远征改变	 */
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get {
				return ___expeditionChallangeLevels__;
			}
			set {
				___expeditionChallangeLevels__ = value;
			}
		}

		/** 图腾秘藏打开状态 */
		public TotemSecretDTO _totemSecretUpdate {
			get {
				return ___totemSecretUpdate__;
			}
			set {
				___totemSecretUpdate__ = value;
			}
		}

		/** 增加武将，在点将台等但获得经验的武将 */
		public List<FighterReceiveExpDTO> _receiveExps {
			get {
				return ___receiveExps__;
			}
			set {
				___receiveExps__ = value;
			}
		}

		/** 竞技场排名修改 */
		public ColosseoRankAlertDTO _colosseoRankAlter {
			get {
				return ___colosseoRankAlter__;
			}
			set {
				___colosseoRankAlter__ = value;
			}
		}

		/** 新邮件头 */
		public NewMailDTO _newMail {
			get {
				return ___newMail__;
			}
			set {
				___newMail__ = value;
			}
		}
		
		/** 试炼修改信息 */
		public List<TrialDTO> _trialAlterList {
			get {
				return ___trialAlterList__;
			}
			set {
				___trialAlterList__ = value;
			}
		}

		/** 新开放功能,当某个功能开发时,新开放列表>0,若此列表之中>0,则需要返回给用户进行存储*/
		public List<int> _openFuncSysList {
			get {
				return ___openFuncSysList__;
			}
			set {
				___openFuncSysList__ = value;
			}
		}
		/** 商店被修改,包括增加和减少*/
		public List<int> _shopAlterList {
			get {
				return ___shopAlterList__;
			}
			set {
				___shopAlterList__ = value;
			}
		}

		/** 武将状态发生改变*/
		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get {
				return ___fightStatusChangeList__;
			}
			set {
				___fightStatusChangeList__ = value;
			}
		}

		/** 远征队伍状态发生了改变*/
		public TeamInfoDTO _expeditionTeamStatusAlter {
			get {
				return ___expeditionTeamStatusAlter__;
			}
			set {
				___expeditionTeamStatusAlter__ = value;
			}
		}

		/// <summary>
		/// Like every accessor in this block, the getter hands back the stored reference unchanged.
		/// Passing null through the setter clears the field instead of being rejected.
		/// </summary>
		public GameDTO _game {
			get {
				return ___game__;
			}
			set {
				___game__ = value;
			}
		}

		public List<PayPlanDTO> _payPlanAlterList {
			get {
				return ___payPlanAlterList__;
			}
			set {
				___payPlanAlterList__ = value;
			}
		}

		public UnionCastleDTO _castle {
			get {
				return ___castle__;
			}
			set {
				___castle__ = value;
			}
		}
		
		/// <summary>
		/// The getter returns whatever ___unionWarInfo__ holds, which is null when nothing has been
		/// assigned since construction.
		/// </summary>
		public UnionWarInfoDTO _unionWarInfo {
			get {
				return ___unionWarInfo__;
			}
			set {
				___unionWarInfo__ = value;
			}
		}

		#endregion

		/// <summary>
		/// DTO_ID is a constant rather than a stored field, so it does not depend on anything the
		/// instance holds. It carries no ProtoExField tag.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10690100;
			}

		}
	}
}
