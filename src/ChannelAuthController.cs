/*
 * Runs two channel login steps: choosing a game entry, then getting a games token for it. Each
 * protected step returns a SimpleCResult at once and starts a fiber through God.RunFiber that
 * completes it later. Entry lookup asks AccessService for the given entry ID and falls back to the
 * last entry. It then shows the entry UI, waits for the enter-game event and keeps whatever entry
 * the UI controller holds. The token step reads the stored entry, so it needs a completed entry
 * step first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CA = bralania.god.basal.Catcher;
using bralania.god.basal;
using bralania.god.main;

public abstract class ChannelAuthController : AuthController {
	
	private GameEntry entry;
	protected override GameEntry GameEntry { get { return entry; } }
	
	private GamesToken gamesToken;
	protected override GamesToken GamesToken { get { return gamesToken; } }
	
	protected ChannelAuthController() {}
	
	protected override CResult GetGameEntry(int lastID = -1) {
		
		SimpleCResult result = new SimpleCResult();
		
		God.RunFiber(DoGetGameEntry(result, lastID));
		
		return result;
	}
	
	/// <summary>
	/// A lastID of -1 skips the direct lookup. If the request fails at the transport level, the
	/// whole step fails at once. If the server answers with a non-success code, control falls
	/// through to the last-entry request.
	/// </summary>
	private IEnumerator DoGetGameEntry(SimpleCResult result, int lastID) {
		
		CResult<WebResult<List<string>>> getCurrEntryResult;
		
		if(lastID != -1) {
			getCurrEntryResult = God.GetService<AccessService>().GetEntry(God.ChannelType, PFToken.Token, PFToken.PF, lastID);
			yield return getCurrEntryResult;
			
			if(!getCurrEntryResult.IsSucceed) {
				Debug.LogWarning("获取服务器失败!!1");
				result.SetError();
				yield break;
			}
			
			if(getCurrEntryResult.Result.IsSucceed) {
				entry = GameEntry.ForValues(getCurrEntryResult.Result.body, 0);
				Debug.Log("获取服务器成功.1");
			}
		}
		
		// The field keeps any entry stored by an earlier run, so the fallback runs only while no
		// entry has been stored yet.
		if(entry == null) {
			getCurrEntryResult = God.GetService<AccessService>().GetLastEntry(God.ChannelType, PFToken.Token, PFToken.PF);
			yield return getCurrEntryResult;
			
			if(getCurrEntryResult.IsSucceed && getCurrEntryResult.Result.IsSucceed) {
				entry = GameEntry.ForValues(getCurrEntryResult.Result.body, 0);
				Debug.Log("获取服务器成功.2");
			}else {
				Debug.LogWarning("获取服务器失败!!2");
				result.SetError();
				yield break;
			}
		}

		SundryData.CurrEntryContainer.SetActive(true);
		SundryData.EntryBtn.SetActive(true);
		SundryData.CurrEntryController.UpdateEntry(entry);
		
		MainEvents me = God.Context.GetMainEvents();
		// Suspends until onRequestEnterGame fires. Afterwards the entry is re-read from the
		// controller, so the stored entry is the one shown there at that moment, not necessarily
		// the fetched one.
		yield return CA.ForEvent(me.onRequestEnterGame);
		
		entry = SundryData.CurrEntryController.Entry;
		result.SetSucceed();
	}
	
	protected override CResult GetGamesToken() {
		
		SimpleCResult result = new SimpleCResult();
		
		God.RunFiber(DoGetGamesToken(result));
		
		return result;
	}
	
	private IEnumerator DoGetGamesToken(SimpleCResult result) {
		
		var gamesAuthResult = God.GetService<AccessService>().GamesAuth(GameEntry.ID, PFToken.Token);
		yield return gamesAuthResult;
		
		if(gamesAuthResult.IsSucceed && gamesAuthResult.Result.IsSucceed) {
			gamesToken = GamesToken.ForDTO(gamesAuthResult.Result.body);
			// The DTO carries no entry data and ForDTO leaves EntryName empty, so name and ID are
			// copied from the chosen entry here.
			gamesToken.EntryName = GameEntry.Name;
			gamesToken.EntryID = GameEntry.ID;
			Debug.Log("获得接口授权成功 -->> " + gamesToken.IP + ":" + gamesToken.Port);
			result.SetSucceed();
		}else {
			result.SetError();
		}
	}
	
}
