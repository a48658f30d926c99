/*
 * Shows the currently chosen game entry on a button. A click fetches every entry from the access
 * service and fills the list controller with the full entries and the recent ones. Each click
 * stops any fetch still running before starting a new one, so at most one fetch fiber is tracked.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;
using dto;

public class CurrEntryController : MonoBehaviour {

    public EntryListController listCtrl;
    public UILabel entryNameLabel;

    public GameEntry Entry {
        get {
            return entry;
        }
    }

    GameEntry entry;

    /// <summary>
    /// Zero means no fetch fiber is tracked.
    /// </summary>
    uint fiberID;

	void Start () {
        UIEventListener.Get(gameObject).onClick = OnBtnClick;
	}

    void OnBtnClick(GameObject obj){
        if(fiberID > 0){
            God.StopFiber(fiberID);
            fiberID = 0;
        }
        fiberID = God.RunFiber(DoGetAllEntry);
    }

    public void UpdateEntry(GameEntry entry){
        this.entry = entry;
        var name = entry.Name;
        // An entry under maintenance gets a red status tag appended to its name.
        if(entry.State == EntryState.MAINTAIN) name += "("+GodUnityUtil.GetAndSetColorStr("维护中", GodColor.RED)+")";
        GodUnityUtil.SetLabelText(entryNameLabel.gameObject, name, UILabel.Effect.Shadow);
    }

    IEnumerator DoGetAllEntry(){
        var getAllEntryResult = God.GetService<AccessService>().GetAllEntries(God.ChannelType, God.PFToken.Token, God.PFToken.PF);
        yield return getAllEntryResult;
        // Both the transport and the server result must succeed; otherwise the list stays hidden
        // and only a warning is logged.
        if(getAllEntryResult.IsSucceed && getAllEntryResult.Result.IsSucceed){
            listCtrl.gameObject.SetActive(true);
            var zone = GameZone.ForValues(getAllEntryResult.Result.body);
            listCtrl.UpdateEntryList(zone.Entries);
            listCtrl.UpdateLateEntryList(zone.LastEntries);
        }else{
            Debug.LogWarning("获取服务器列表失败!!");
            yield break;
        }
    }


}
