/*
 * Shows a player's info panel. Assigning Player only marks the panel dirty; the next Update pushes
 * the player to the info container and sets the portrait sprite from the gender name in lower
 * case.
 */
using UnityEngine;

class PlayerPanelController : MonoBehaviour {
	public GameObject closeBtn;
	public GameObject playerInfoContainer;
	public GameObject playerImg;
	
	private bralania.god.player.Player player;
	private bool isChanged = false;
	private PlayerInfoContainerController controller;
	private UISprite playerImgUIS;

	// Use this for initialization
	void Start () {
		controller = playerInfoContainer.GetComponent<PlayerInfoContainerController>();
		playerImgUIS = playerImg.GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
	    if(isChanged)
		{
			isChanged = false;
			controller.Player = player;
			playerImgUIS.spriteName = Enums.GetName(player.Gender).ToLower();
			playerImg.SetActive(true);
		}
	}
	
	void OnEnable()
	{
		UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
	}
	
	private void OnClickCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLOSEUI);
		God.ViewManager.CloseView(ViewKeys.PLAYER_VIEW);
		// The portrait is hidden on close and returns only after the next Player assignment is
		// applied in Update.
		playerImg.SetActive(false);
	}
	
	public bralania.god.player.Player Player
	{
		get
		{
			return player;
		}
		set
		{
			player = value;
			isChanged = true;
		}
	}
}
