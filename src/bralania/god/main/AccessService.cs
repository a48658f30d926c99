/*
 * Builds access-server URLs from format templates using God.AccessServerHost, God.AccessServerName
 * and per-call values. Each public call starts a request fiber with God.RunFiber and returns a
 * SimpleCResult that the fiber completes. DoGet sends a plain GET, DoPostFrom moves the query
 * string into a form-encoded POST body, and DoPostJSON posts a JSON body. On a transport error
 * each helper marks the result as an error. Otherwise it parses the response text into
 * WebResult<T>, stores it and marks success. Callers must therefore check both IsSucceed on the
 * CResult and IsSucceed on the WebResult it holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CA = bralania.god.basal.Catcher;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.main {

	public class AccessService : Service {
		
		/// <summary>
		/// Every template used with DoPostFrom contains a '?'; the text after it becomes the POST
		/// body, not part of the request URL.
		/// </summary>
		private const string URL_BralaniaSDKAuth = "{0}/{1}/{2}/auth?sid={3}&uid={4}";
		private const string URL_BuyGoods = "{0}/{1}/{2}/buyGoods?";
		private const string URL_GetEntry = "{0}/{1}/platforms/{2}/{3}?pf_token={4}&v={5}";
		private const string URL_GetLastEntry = "{0}/{1}/platforms/{2}/last?pf_token={3}&v={4}";
		private const string URL_GetAllEntries = "{0}/{1}/platforms/{2}/all?pf_token={3}&v={4}";
		private const string URL_GamesAuth = "{0}/{1}/entries/{2}/auth?pf_token={3}&device={4}&deviceID={5}";
		
		public AccessService() {}
		
		public CResult<WebResult<PFTokenDTO>> BralaniaSDKAuth(ChannelType ct, string sid, string uid="", IDictionary<string, string> ext=null) {
			
			// sid and uid are escaped before formatting, and any extra parameters are appended
			// after an '&' by Map2ParamsStr.
			sid = WWW.EscapeURL(sid);
			uid = WWW.EscapeURL(uid);
			
			SimpleCResult<WebResult<PFTokenDTO>> result = new SimpleCResult<WebResult<PFTokenDTO>>();
			string url = string.Format(URL_BralaniaSDKAuth, God.AccessServerHost, God.AccessServerName, ct.Code, sid, uid);
			
			url = url + "&" + Map2ParamsStr(ext);

			God.RunFiber(DoPostFrom<PFTokenDTO>(url, result));
			
			return result;
		}
		
		public CResult<WebResult<BuyGoodsDTO>> BuyGoods(ChannelType ct, IDictionary<string, string> @params) {
			
			SimpleCResult<WebResult<BuyGoodsDTO>> result = new SimpleCResult<WebResult<BuyGoodsDTO>>();
			
			string url = string.Format(URL_BuyGoods, God.AccessServerHost, God.AccessServerName, ct.Code);
			
			// The template already ends with '?', so the joined parameters follow directly and
			// later become the whole form body.
			url = url + Map2ParamsStr(@params);

			God.RunFiber(DoPostFrom<BuyGoodsDTO>(url, result));
			
			return result;
		}
		
		public CResult<WebResult<List<string>>> GetEntry(ChannelType ct, string pfToken, string pf, int entryID) {
			
			SimpleCResult<WebResult<List<string>>> result = new SimpleCResult<WebResult<List<string>>>();
			
			// The app version is escaped and sent as v, next to the platform token, for all three
			// entry queries.
			string appVer = WWW.EscapeURL(God.AppVer.ToString());
			string url = string.Format(URL_GetEntry, God.AccessServerHost, God.AccessServerName, ct.Code, entryID, pfToken, appVer);
			
			God.RunFiber(DoGet<List<string>>(url, pfToken, pf, result));
			
			return result;
		}
		
		public CResult<WebResult<List<string>>> GetLastEntry(ChannelType ct, string pfToken, string pf) {
			
			SimpleCResult<WebResult<List<string>>> result = new SimpleCResult<WebResult<List<string>>>();
			
			string appVer = WWW.EscapeURL(God.AppVer.ToString());
			string url = string.Format(URL_GetLastEntry, God.AccessServerHost, God.AccessServerName, ct.Code, pfToken, appVer);
			
			God.RunFiber(DoGet<List<string>>(url, pfToken, pf, result));
			
			return result;
		}
		
		public CResult<WebResult<List<string>>> GetAllEntries(ChannelType ct, string pfToken, string pf) {
			
			SimpleCResult<WebResult<List<string>>> result = new SimpleCResult<WebResult<List<string>>>();
			
			string appVer = WWW.EscapeURL(God.AppVer.ToString());
			string url = string.Format(URL_GetAllEntries, God.AccessServerHost, God.AccessServerName, ct.Code, pfToken, appVer);
			
			God.RunFiber(DoGet<List<string>>(url, pfToken, pf, result));
			
			return result;
		}
		
		public CResult<WebResult<GamesTokenDTO>> GamesAuth(int entryID, string pfToken) {
			
			// Device model and Unity's device unique identifier are escaped because they go into
			// the query part that becomes the form body.
			string device = WWW.EscapeURL(SystemInfo.deviceModel);
			string deviceID = WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier);
			
			SimpleCResult<WebResult<GamesTokenDTO>> result = new SimpleCResult<WebResult<GamesTokenDTO>>();
			string url = string.Format(URL_GamesAuth, God.AccessServerHost, God.AccessServerName, entryID, pfToken, device, deviceID);
			
			God.RunFiber(DoPostFrom<GamesTokenDTO>(url, result));
			
			return result;
		}
		
		private IEnumerator DoPostJSON<T>(string url, string json, SimpleCResult<WebResult<T>> result) where T : class {
			
			byte[] jsonBytes = System.Text.Encoding.UTF8.GetBytes(json);
			
			var headers = new Dictionary<string, string>();
			headers.Add("Content-Type", "application/json");
			
			var www = new WWW(url, jsonBytes, headers);
			yield return www;
			
			// Only transport failures end up here. A reply that arrives but reports failure still
			// counts as succeeded, and its code sits in WebResult.result.
			if(www.error != null) {
				Debug.LogWarning(www.error);
				result.SetError();
				yield break;
			}
			
			var resultJSON = www.text;
			var webResult = JsonUtil.ToObject<WebResult<T>>(resultJSON);
			result.SetResult(webResult);
			result.SetSucceed();
		}
		
		private IEnumerator DoPostFrom<T>(string url, SimpleCResult<WebResult<T>> result) where T : class {
			
			// Splits at the last '?'. For example, "h/n/1/auth?sid=a&uid=b" posts "sid=a&uid=b" to
			// "h/n/1/auth".
			int index = url.LastIndexOf("?");
			string param = url.Substring(index + 1);
			url = url.Substring(0, index);
			
			byte[] bs = System.Text.Encoding.UTF8.GetBytes(param);
			
			var headers = new Dictionary<string, string>();
			headers.Add("Content-Type", "application/x-www-form-urlencoded");
			
			var www = new WWW(url, bs, headers);
			yield return www;
			
			if(www.error != null){
				Debug.LogWarning(www.error);
				result.SetError();
				yield break;
			}
			
			var json = www.text;
			var webResult = JsonUtil.ToObject<WebResult<T>>(json);
			result.SetResult(webResult);
			result.SetSucceed();
		}
		
		private IEnumerator DoGet<T>(string url, string pfToken, string pf, SimpleCResult<WebResult<T>> result) where T : class {
			
			var www = new WWW(url);
			yield return www;
			
			if(www.error != null){
				Debug.LogWarning(www.error);
				result.SetError();
				yield break;
			}
			
			var json = www.text;
			var webResult = JsonUtil.ToObject<WebResult<T>>(json);
			result.SetResult(webResult);
			result.SetSucceed();
		}
		
		/// <summary>
		/// Joins pairs as key=value with '&amp;' between them; only values are escaped, and only
		/// when urlEncode is true. For example, {a:"1", b:"2"} gives "a=1&amp;b=2". A null or empty
		/// map gives an empty string. Order follows the dictionary's enumeration.
		/// </summary>
		private static string Map2ParamsStr(IDictionary<string, string> map, bool urlEncode=true) {
			if(map == null || map.Count == 0) {
				return string.Empty;
			}
			
			string ret = string.Empty;
			
			int i = 0;
			foreach(KeyValuePair<string, string> item in map) {
				ret += item.Key + "=" + (urlEncode ? WWW.EscapeURL(item.Value) : item.Value);
				// The counter stops a trailing '&' after the last pair.
				i ++;
				if(i < map.Count) {
					ret += "&";
				}
			}
			
			return ret;
		}
	}
}
