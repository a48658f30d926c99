/*
 * Read-only getters for the changes one message can carry: lists for kinds that can change many
 * times and single objects for one-off updates such as VIP or mail. The interface does not say
 * whether an absent change is null or empty, so callers should handle both.
 */
using System.Collections.Generic;

namespace dto
{
	public interface WithAlterDTO
	{
		List<ResourcesAlterDTO> _resourcesAlterList { get; }

		List<FighterReceiveDTO> _fighterReceiveList { get; }

		List<GoodsAlterDTO> _goodsAlterList { get; }

		List<MissionAlterDTO> _missionAlterList { get; }

		List<CampaignLevelsDTO> _campaignLevelsAlterList { get; }

		CampaignChapterDTO _campaignChapterAlter { get; }

		AwardListDTO _campaignGodAward { get; }

		List<ShopStateDTO> _shopStateAlterList { get; }

		List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels { get; }

		VipDTO _vipAlter { get; }

		List<FighterReceiveExpDTO> _receiveExps { get; }

		ColosseoRankAlertDTO _colosseoRankAlter { get; }

		/// <summary>
		/// A plain int list, so the type does not tie its values to any enum.
		/// </summary>
		List<int> _openFuncSysList { get; }

		NewMailDTO _newMail { get; }

		List<TrialDTO> _trialAlterList { get; }

		List<int> _shopAlterList { get; }

		TotemSecretDTO _totemSecretUpdate { get; }

		List<FightStatusChangeDTO> _fightStatusChangeList { get; }

		GameDTO _game { get; }

		TeamInfoDTO _expeditionTeamStatusAlter { get; }

		List<PayPlanDTO> _payPlanAlterList { get; }

		UnionCastleDTO _castle { get; }

		UnionWarInfoDTO _unionWarInfo { get; }
	}
}
