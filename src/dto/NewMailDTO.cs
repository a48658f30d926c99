/*
 * Carries no fields of its own. Its content is only the change block, tagged 100000 to 102300,
 * that it shares with the other classes here. As in those classes, each public field has a
 * property that touches only that field, and DTO_ID returns 10640400 to match the contract
 * attribute. It is also the type of the newMail field inside that block, so every class in this
 * document, this one included, can hold a NewMailDTO.
 */
using System.Collections.Generic;
using bralania.core;
namespace dto
{
	/// <summary>
	/// Must stay equal to the value DTO_ID returns below.
	/// </summary>
	[ProtoExContract(10640400)]
	public class NewMailDTO : DTO, WithAlterDTO
	{
		/// <summary>
		/// With no own fields, an instance whose block fields are all null carries nothing beyond
		/// its type, and nothing in this class rejects that state.
		/// </summary>
		[ProtoExField(100000)]
		public List<ResourcesAlterDTO> ___resourcesAlterList__;
		public List<ResourcesAlterDTO> _resourcesAlterList { get { return this.___resourcesAlterList__ ; } set { this.___resourcesAlterList__ = value; } }

		[ProtoExField(100100)]
		public List<FighterReceiveDTO> ___fighterReceiveList__;
		public List<FighterReceiveDTO> _fighterReceiveList { get { return this.___fighterReceiveList__ ; } set { this.___fighterReceiveList__ = value; } }

		[ProtoExField(100200)]
		public List<GoodsAlterDTO> ___goodsAlterList__;
		public List<GoodsAlterDTO> _goodsAlterList { get { return this.___goodsAlterList__ ; } set { this.___goodsAlterList__ = value; } }

		[ProtoExField(100300)]
		public List<MissionAlterDTO> ___missionAlterList__;
		public List<MissionAlterDTO> _missionAlterList { get { return this.___missionAlterList__ ; } set { this.___missionAlterList__ = value; } }

		/// <summary>
		/// Single-object fields such as this one hold one value or null. List fields may be null,
		/// empty or hold many entries, so code reading the block has to handle all three cases for
		/// lists.
		/// </summary>
		[ProtoExField(100400)]
		public VipDTO ___vipAlter__;
		public VipDTO _vipAlter { get { return this.___vipAlter__ ; } set { this.___vipAlter__ = value; } }

		[ProtoExField(100500)]
		public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
		public List<CampaignLevelsDTO> _campaignLevelsAlterList { get { return this.___campaignLevelsAlterList__ ; } set { this.___campaignLevelsAlterList__ = value; } }

		[ProtoExField(100700)]
		public CampaignChapterDTO ___campaignChapterAlter__;
		public CampaignChapterDTO _campaignChapterAlter { get { return this.___campaignChapterAlter__ ; } set { this.___campaignChapterAlter__ = value; } }

		[ProtoExField(100800)]
		public AwardListDTO ___campaignGodAward__;
		public AwardListDTO _campaignGodAward { get { return this.___campaignGodAward__ ; } set { this.___campaignGodAward__ = value; } }

		[ProtoExField(100900)]
		public List<ShopStateDTO> ___shopStateAlterList__;
		public List<ShopStateDTO> _shopStateAlterList { get { return this.___shopStateAlterList__ ; } set { this.___shopStateAlterList__ = value; } }

		[ProtoExField(101000)]
		public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
		public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels { get { return this.___expeditionChallangeLevels__ ; } set { this.___expeditionChallangeLevels__ = value; } }

		[ProtoExField(101100)]
		public TotemSecretDTO ___totemSecretUpdate__;
		public TotemSecretDTO _totemSecretUpdate { get { return this.___totemSecretUpdate__ ; } set { this.___totemSecretUpdate__ = value; } }

		[ProtoExField(101200)]
		public List<FighterReceiveExpDTO> ___receiveExps__;
		public List<FighterReceiveExpDTO> _receiveExps { get { return this.___receiveExps__ ; } set { this.___receiveExps__ = value; } }

		[ProtoExField(101300)]
		public ColosseoRankAlertDTO ___colosseoRankAlter__;
		public ColosseoRankAlertDTO _colosseoRankAlter { get { return this.___colosseoRankAlter__ ; } set { this.___colosseoRankAlter__ = value; } }

		/// <summary>
		/// This field has the class's own type, so a NewMailDTO can contain another NewMailDTO. A
		/// null value ends the chain, and storing an instance in its own field would make it refer
		/// to itself.
		/// </summary>
		[ProtoExField(101400)]
		public NewMailDTO ___newMail__;
		public NewMailDTO _newMail { get { return this.___newMail__ ; } set { this.___newMail__ = value; } }

		[ProtoExField(101500)]
		public List<TrialDTO> ___trialAlterList__;
		public List<TrialDTO> _trialAlterList { get { return this.___trialAlterList__ ; } set { this.___trialAlterList__ = value; } }

		[ProtoExField(101600)]
		public List<int> ___openFuncSysList__;
		public List<int> _openFuncSysList { get { return this.___openFuncSysList__ ; } set { this.___openFuncSysList__ = value; } }

		[ProtoExField(101700)]
		public List<int> ___shopAlterList__;
		public List<int> _shopAlterList { get { return this.___shopAlterList__ ; } set { this.___shopAlterList__ = value; } }

		[ProtoExField(101800)]
		public List<FightStatusChangeDTO> ___fightStatusChangeList__;
		public List<FightStatusChangeDTO> _fightStatusChangeList { get { return this.___fightStatusChangeList__ ; } set { this.___fightStatusChangeList__ = value; } }

		[ProtoExField(101900)]
		public TeamInfoDTO ___expeditionTeamStatusAlter__;
		public TeamInfoDTO _expeditionTeamStatusAlter { get { return this.___expeditionTeamStatusAlter__ ; } set { this.___expeditionTeamStatusAlter__ = value; } }

		[ProtoExField(102000)]
		public GameDTO ___game__;
		public GameDTO _game { get { return this.___game__ ; } set { this.___game__ = value; } }

		[ProtoExField(102100)]
		public List<PayPlanDTO> ___payPlanAlterList__;
		public List<PayPlanDTO> _payPlanAlterList { get { return this.___payPlanAlterList__ ; } set { this.___payPlanAlterList__ = value; } }

		[ProtoExField(102200)]
		public UnionCastleDTO ___castle__;
		public UnionCastleDTO _castle { get { return this.___castle__ ; } set { this.___castle__ = value; } }

		[ProtoExField(102300)]
		public UnionWarInfoDTO ___unionWarInfo__;
		public UnionWarInfoDTO _unionWarInfo { get { return this.___unionWarInfo__ ; } set { this.___unionWarInfo__ = value; } }

		/// <summary>
		/// The empty body leaves every field null, so a new NewMailDTO starts with no change data
		/// at all.
		/// </summary>
		public NewMailDTO():base()
		{
		}
		/// <summary>
		/// Returns 10640400, the same number as the attribute on the class.
		/// </summary>
		override public int DTO_ID {get { return 10640400; }}
	}
}
