/*
 * Renders one row of the entry list: it keeps the entry for later reads through Entry and sets the
 * row's label and state icon from it.
 */
using UnityEngine;
using bralania.god.main;
using bralania.god.manor;
using bralania.god.basal;
using bralania.god.common;

public class EntryItemController : MonoBehaviour {
    public UISprite stateIcon;
    public GameObject entryLabel;

    GameEntry entry;

    public GameEntry Entry{
        get{
            return entry;
        }
    }

    public void UpdateByData(GameEntry entry){

        this.entry = entry;

        // Online entries show their online type as the icon, and other states show the state
        // itself; either name is lower-cased to form the sprite name.
        if(entry.State == EntryState.ONLINE){
            stateIcon.spriteName = entry.Online.GetName().ToLower();
        }else{
            stateIcon.spriteName = entry.State.GetName().ToLower();
        }
        GodUnityUtil.SetLabelText(entryLabel, entry.Name, UILabel.Effect.Shadow);
    }
}
