/*
 * Holds one message's data as public fields tagged with ProtoExField numbers, each with a property
 * of its own that reads and writes it. The class is registered under contract number 10000601,
 * which DTO_ID also returns. The low tags (1 to 6 and 101 to 103) hold this message's own values:
 * player, action, item, demand type, expected value and id. Tags from 100000 up form a block of
 * change lists and single change objects, repeated with the same types and tag numbers in
 * UnionApplicantDTO and UnionApplicantListDTO. No member holds logic, so nothing is validated,
 * copied or given a default.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
namespace dto
{
	/// <summary>
	/// The number in this attribute and the value DTO_ID returns at the end of the class are the
	/// same literal. Changing one without the other leaves the two out of step.
	/// </summary>
	[ProtoExContract(10000601)]
	public class TryToDoFailDTO : DTO,WithAlterDTO 
	{
		/// <summary>
		/// Player fields use tags 101 to 103, apart from the item fields at 1 to 6. Any new field
		/// needs a tag not already used anywhere in this class. Here playerID is an int, while
		/// UnionApplicantDTO stores its playerID as a long.
		/// </summary>
		[ProtoExField(101)]
		public int __playerID__;
		[ProtoExField(102)]
		public string __playerName__;
		[ProtoExField(103)]
		public string __action__;
		[ProtoExField(1)]
		public int __itemID__;
		[ProtoExField(2)]
		public int __itemType__;
		[ProtoExField(3)]
		public int __demandType__;
		[ProtoExField(5)]
		public int __expectValue__;
		/// <summary>
		/// id is the only 64-bit field among the low tags; every other numeric field here is an
		/// int.
		/// </summary>
		[ProtoExField(6)]
		public long __id__;
		/// <summary>
		/// Every field from here on belongs to the shared alter block. Each one is a reference type
		/// with no initializer, so it stays null until a caller assigns it. Readers must check for
		/// null before iterating a list or reading a member.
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
		/// Unlike the other lists in the block, this one and the next hold bare ints rather than
		/// DTO objects.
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
		/// The constructor sets nothing. Every int and long field starts at 0, and every string,
		/// list and object field starts at null.
		/// </summary>
		public TryToDoFailDTO ()
		{
		}
		/// <summary>
		/// Each property below passes straight through to the field of the same name with its
		/// double underscores added. Writing the public field or the property therefore has the
		/// same effect, and neither path checks the value.
		/// </summary>
		public int playerID {
			get{
				return this.__playerID__;
			}
			set{
				this.__playerID__ = value;
			}
		}
		public string playerName {
			get{
				return this.__playerName__;
			}
			set{
				this.__playerName__ = value;
			}
		}
		public string action {
			get{
				return this.__action__;
			}
			set{
				this.__action__ = value;
			}
		}
		public int itemID {
			get{
				return this.__itemID__;
			}
			set{
				this.__itemID__ = value;
			}
		}
		public int itemType {
			get{
				return this.__itemType__;
			}
			set{
				this.__itemType__ = value;
			}
		}
		public int demandType {
			get{
				return this.__demandType__;
			}
			set{
				this.__demandType__ = value;
			}
		}
		public int expectValue {
			get{
				return this.__expectValue__;
			}
			set{
				this.__expectValue__ = value;
			}
		}
		public long id {
			get{
				return this.__id__;
			}
			set{
				this.__id__ = value;
			}
		}
		/// <summary>
		/// Alter-block properties carry one leading underscore, while their fields carry three. The
		/// getter hands back the stored list itself, so adding to or removing from it changes this
		/// object's contents.
		/// </summary>
		public List<ResourcesAlterDTO> _resourcesAlterList {
			get{
				return this.___resourcesAlterList__;
			}
			set{
				this.___resourcesAlterList__ = value;
			}
		}
		public List<FighterReceiveDTO> _fighterReceiveList {
			get{
				return this.___fighterReceiveList__;
			}
			set{
				this.___fighterReceiveList__ = value;
			}
		}
		public List<GoodsAlterDTO> _goodsAlterList {
			get{
				return this.___goodsAlterList__;
			}
			set{
				this.___goodsAlterList__ = value;
			}
		}
		public List<MissionAlterDTO> _missionAlterList {
			get{
				return this.___missionAlterList__;
			}
			set{
				this.___missionAlterList__ = value;
			}
		}
		public VipDTO _vipAlter {
			get{
				return this.___vipAlter__;
			}
			set{
				this.___vipAlter__ = value;
			}
		}
		public List<CampaignLevelsDTO> _campaignLevelsAlterList {
			get{
				return this.___campaignLevelsAlterList__;
			}
			set{
				this.___campaignLevelsAlterList__ = value;
			}
		}
		public CampaignChapterDTO _campaignChapterAlter {
			get{
				return this.___campaignChapterAlter__;
			}
			set{
				this.___campaignChapterAlter__ = value;
			}
		}
		public AwardListDTO _campaignGodAward {
			get{
				return this.___campaignGodAward__;
			}
			set{
				this.___campaignGodAward__ = value;
			}
		}
		public List<ShopStateDTO> _shopStateAlterList {
			get{
				return this.___shopStateAlterList__;
			}
			set{
				this.___shopStateAlterList__ = value;
			}
		}
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels {
			get{
				return this.___expeditionChallangeLevels__;
			}
			set{
				this.___expeditionChallangeLevels__ = value;
			}
		}
		public TotemSecretDTO _totemSecretUpdate {
			get{
				return this.___totemSecretUpdate__;
			}
			set{
				this.___totemSecretUpdate__ = value;
			}
		}
		public List<FighterReceiveExpDTO> _receiveExps {
			get{
				return this.___receiveExps__;
			}
			set{
				this.___receiveExps__ = value;
			}
		}
		public ColosseoRankAlertDTO _colosseoRankAlter {
			get{
				return this.___colosseoRankAlter__;
			}
			set{
				this.___colosseoRankAlter__ = value;
			}
		}
		public NewMailDTO _newMail {
			get{
				return this.___newMail__;
			}
			set{
				this.___newMail__ = value;
			}
		}
		public List<TrialDTO> _trialAlterList {
			get{
				return this.___trialAlterList__;
			}
			set{
				this.___trialAlterList__ = value;
			}
		}
		public List<int> _openFuncSysList {
			get{
				return this.___openFuncSysList__;
			}
			set{
				this.___openFuncSysList__ = value;
			}
		}
		public List<int> _shopAlterList {
			get{
				return this.___shopAlterList__;
			}
			set{
				this.___shopAlterList__ = value;
			}
		}
		public List<FightStatusChangeDTO> _fightStatusChangeList {
			get{
				return this.___fightStatusChangeList__;
			}
			set{
				this.___fightStatusChangeList__ = value;
			}
		}
		public TeamInfoDTO _expeditionTeamStatusAlter {
			get{
				return this.___expeditionTeamStatusAlter__;
			}
			set{
				this.___expeditionTeamStatusAlter__ = value;
			}
		}
		public GameDTO _game {
			get{
				return this.___game__;
			}
			set{
				this.___game__ = value;
			}
		}
		public List<PayPlanDTO> _payPlanAlterList {
			get{
				return this.___payPlanAlterList__;
			}
			set{
				this.___payPlanAlterList__ = value;
			}
		}
		public UnionCastleDTO _castle {
			get{
				return this.___castle__;
			}
			set{
				this.___castle__ = value;
			}
		}
		public UnionWarInfoDTO _unionWarInfo {
			get{
				return this.___unionWarInfo__;
			}
			set{
				this.___unionWarInfo__ = value;
			}
		}
		/// <summary>
		/// Overrides the member from DTO and returns the same number as the ProtoExContract
		/// attribute on this class. For example, both read 10000601 here.
		/// </summary>
		public override int DTO_ID { get { return 10000601; } }
	}
}
