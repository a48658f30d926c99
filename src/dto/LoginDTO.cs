/*
 * Carries a playerID, a serverType, a version string, a serverTime and two int lists,
 * openFuncSyses and openMods, under tags 1 to 6. After these comes the same change block, tagged
 * 100000 to 102300, that the other DTOs here use. Every tagged field is public and is wrapped by a
 * property that reads and writes it directly. There are no checks, copies or defaults, so the long
 * and int fields start at 0 and every reference starts as null. DTO_ID returns the same number
 * that the ProtoExContract attribute on the class carries.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto {
	/// <summary>
	/// The number passed to ProtoExContract equals the value DTO_ID returns at the end of the
	/// class, so the two must be kept in step.
	/// </summary>
	[ProtoExContract(10010300)]
	public class LoginDTO : DTO, WithAlterDTO {
		/// <summary>
		/// This is a long value type, so an unset playerID reads 0.
		/// </summary>
		[ProtoExField (1)]
		public long __playerID__;

		[ProtoExField (2)]
		public int __serverType__;

		/// <summary>
		/// The only string field in this class. It is null until assigned, and a reader must tell
		/// that apart from an empty string.
		/// </summary>
		[ProtoExField (3)]
		public string __version__;

		/// <summary>
		/// Like playerID, serverTime is a long and defaults to 0 when never set.
		/// </summary>
		[ProtoExField (4)]
		public long __serverTime__;

		/// <summary>
		/// openFuncSyses under tag 5 is a separate field from ___openFuncSysList__ under tag
		/// 101600. Assigning one leaves the other untouched.
		/// </summary>
		[ProtoExField (5)]
		public List<int> __openFuncSyses__;

		/// <summary>
		/// openMods is a list of ints, null until assigned. The setter stores the caller's list
		/// itself.
		/// </summary>
		[ProtoExField (6)]
		public List<int> __openMods__;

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

		/** 任务改变 */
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
		/// Tags 102000 to 102300 close the change block. They match the numbers and types used for
		/// the same fields in the other DTOs here.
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
		/// The constructor assigns nothing: value-type fields are 0 and list, string and object
		/// fields are null after construction.
		/// </summary>
		public LoginDTO () {
		}

		/// <summary>
		/// The setter and getter touch only __playerID__, with no range check, so any long,
		/// including negative values, is stored as given.
		/// </summary>
		public long playerID {
			set {
				__playerID__ = value;
			}
			get {
				return __playerID__;
			}
		}

		public int serverType {
			set {
				__serverType__ = value;
			}
			get {
				return __serverType__;
			}
		}

		public string version {
			set {
				__version__ = value;
			}
			get {
				return __version__;
			}
		}

		public long serverTime {
			set {
				__serverTime__ = value;
			}
			get {
				return __serverTime__;
			}
		}

		/// <summary>
		/// The getter returns the stored list reference. Adding to the returned list changes this
		/// DTO's openFuncSyses in place.
		/// </summary>
		public List<int> openFuncSyses {
			set {
				__openFuncSyses__ = value;
			}
			get {
				return __openFuncSyses__;
			}
		}

		public List<int> openMods {
			set {
				__openMods__ = value;
			}
			get {
				return __openMods__;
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
			// _openFuncSysList reads ___openFuncSysList__ under tag 101600, not __openFuncSyses__
			// under tag 5. The two lists can hold different contents on the same instance.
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
		/// DTO_ID is a fixed value, not derived from any field, and has no ProtoExField attribute,
		/// so it is not part of the tagged data.
		/// </summary>
		public override int DTO_ID {
			get {
				return 10010300;
			}

		}
	}
}
