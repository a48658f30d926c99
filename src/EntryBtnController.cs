/*
 * Turns a click on the enter button into either a tip box or an enter-game request, depending on
 * the state of the entry held by the linked CurrEntryController. Offline and maintenance states
 * raise a tip-box request with its own message, and any other state raises onRequestEnterGame.
 */
using UnityEngine;
using bralania.god.basal;

public class EntryBtnController : MonoBehaviour {

    public CurrEntryController currEntryController;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(gameObject).onClick = OnBtnClick;
	}

    void OnBtnClick(GameObject obj){
       var entry = currEntryController.Entry;
       
       if(entry.State == bralania.god.main.EntryState.OFFLINE){
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("服务器已关闭", 1.5f));
       }else if(entry.State == bralania.god.main.EntryState.MAINTAIN){
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("服务器正在维护中…", 1.5f));
       }else{
            MainEventsEx.GetMainEvents(God.Context).onRequestEnterGame.Trigger(this, null);
       }
        

    }

}
