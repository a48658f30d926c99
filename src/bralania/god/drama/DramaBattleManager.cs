using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.battle;
using dto;

namespace bralania.god.drama
{
	/// <summary>
	/// Starts the scripted battles of dramas. Their battlefields are laid out in the config table
	/// DramaBattlefieldConfig (a model list of BattlefieldDTO); CreateBattle runs the one with the
	/// given ID as a local DRAMA battle.
	/// </summary>
	public class DramaBattleManager
	{
		private Dictionary<long, BattlefieldDTO> battlefieldMap;

		private DramaBattleManager()
		{
		}

		public static DramaBattleManager Create()
		{
			return new DramaBattleManager();
		}

		private BattlefieldDTO GetBattlefieldDTO(long battlefieldID)
		{
			if (battlefieldMap == null)
			{
				battlefieldMap = new Dictionary<long, BattlefieldDTO>();
				var package = LitJson.JsonMapper.ToObject<ModelPackage<BattlefieldDTO>>(God.GetConfigText("DramaBattlefieldConfig"));
				foreach (BattlefieldDTO dto in package.ModelList)
				{
					battlefieldMap[dto.battlefieldID] = dto;
				}
			}
			BattlefieldDTO ret;
			if (!battlefieldMap.TryGetValue(battlefieldID, out ret))
			{
				throw new KeyNotFoundException("剧情战场未定义: " + battlefieldID);
			}
			return ret;
		}

		public void CreateBattle(long battlefieldID)
		{
			BattlefieldDTO dto = GetBattlefieldDTO(battlefieldID);
			dto.battleType = (int)BattleType.DRAMA;
			God.GetService<LocalBattleService>().CreateBattle(dto);
		}
	}
}
