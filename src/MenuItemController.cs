/*
 * One menu button: UpdateType stores its MenuType and writes that type's name to the label if one
 * is set. A click raises OnClickMenu with the stored type and plays the common click sound.
 */
using UnityEngine;

internal class MenuItemController : MonoBehaviour {
	
	public GameObject label;

   	public MenuType MenuType {get; private set;}

	void Start () {
	    AddHandler();
		
	}
	
	private void AddHandler(){
        UIEventListener.Get(this.gameObject).onClick = ClickMenuHandler;		
	}
	

	private void ClickMenuHandler(GameObject obj){
        MenuEventsEx.GetMenuEvents(God.Context).OnClickMenu.Trigger(this, MenuEventArgs.Create(this.MenuType));
		God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK, false);
    }
	
    public void UpdateType(MenuType type)
	{
		this.MenuType = type;
		if (this.label != null) {
			bralania.god.common.GodUnityUtil.SetLabelText(this.label, MenuTypes.GetName(type),UILabel.Effect.Shadow);
		}
		
	}
	
}
