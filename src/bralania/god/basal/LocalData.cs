/*
 * Keeps per-account string settings in PlayerPrefs. Each value is stored under the account ID
 * followed by the key, and the account ID entry holds a comma-separated list of keys. The
 * constructor reads that list back into memory, and every SetString rewrites all values and the
 * list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace bralania.god.basal{
	public class LocalData {

		string accountID;

		Dictionary<string, string> valueMap;

		LocalData(string ID){
			accountID = ID;
			valueMap = new Dictionary<string, string>();
			if (PlayerPrefs.HasKey(ID)) {
				// Keys must not contain commas, because the index is split on them.
				string[] keys = PlayerPrefs.GetString(ID).Split(new char[]{','});
				foreach (string key in keys) {
					if (PlayerPrefs.HasKey(ID + key)) {
						valueMap[key] = PlayerPrefs.GetString(ID + key);
					}else {
						// A listed key with no stored value loads as an empty string.
						valueMap[key] = string.Empty;
					}
				}
			}
		}

		public static LocalData Create(string ID){
			LocalData localData = new LocalData (ID);
			return localData;
		}

		public void SetString(string key, string value){
			valueMap [key] = value;
			Save ();
		}

		/// <summary>
		/// Reads only the in-memory map, so values written to PlayerPrefs elsewhere after
		/// construction are not seen.
		/// </summary>
		public string GetString(string key, string defValue=""){
			string value;
			if(valueMap.TryGetValue(key, out value)){
				return value;
			}
			return defValue;
		}

		/// <summary>
		/// Puts no separator before the first key, so keys hp and lv give hp,lv.
		/// </summary>
		void Save(){
			string keyStr = string.Empty;
			int i = 0;
			foreach (string key in valueMap.Keys) {
				PlayerPrefs.SetString(accountID + key, valueMap[key]);
				if(i == 0){
					keyStr += key;
				}else{
					keyStr = keyStr + "," + key;
				}
				i++;
			}

			PlayerPrefs.SetString(accountID, keyStr);
		}
	}

	public class LocalDataKey{
		public const string IS_MUTE_MUSIC = "IsMuteMusicAudio";
		public const string IS_MUTE_AUDIO = "IsMuteUIEffectAudio";
		public const string IS_PUSH_ENERGY = "IsPushEnergy";

		public const string ANNOUNCE_LIST = "AnnounceList";

		public const string VIP_LEVEL = "vipLevel";

		public const string LIMIT_PAY_PLAN_ACTIVITY = "LimitPayPlanActivity";
		public const string TIME_LIMIT_ACTIVITY = "TimeLimitActivity";

		public const string BATTLE_SPEED_LEVEL_INDEX = "BATTLE_SPEED_LEVEL_INDEX";
		public const string IS_AUTO_HIDE_HPBAR = "IS_AUTO_HIDE_HPBAR";
		public const string IS_AUTO_BATTLE = "IS_AUTO_BATTLE";


		public const string TOTEM_SECRET_CURR_CHALLENGE_INDEX = "TOTEM_SECRET_CURR_CHALLENGE_INDEX";
	}
}
