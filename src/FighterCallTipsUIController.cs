/*
 * Shows the result of summoning a fighter. OnEnable plays a sound and flags a refresh. Update then
 * reads the current receive info, sets the title, name and background tints, and loads the avatar.
 * When the avatar loads it grows to 100 times its prefab scale, then the name appears and one star
 * per InitStar tweens in, and the last star reveals the confirm button. Confirming by click or by
 * guide operation selects the fighter and closes the receive view. OnDisable disposes the avatar,
 * returns the stars and hides the revealed parts.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.core;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.main;
using Holoville.HOTween;


public class FighterCallTipsUIController : MonoBehaviour {
	
	public GameObject titleIcon;
	public GameObject nameContainer;
	public GameObject nameLabel;
	public GameObject starIcon;
	public GameObject infoLabel;
	public GameObject sureBtn;
    public GameObject bg1_TopLeft;
    public GameObject bg1_TopRight;
    public GameObject bg1_ButtomLeft;
    public GameObject bg1_ButtomRight;
    public GameObject bg2;
	
	/// <summary>
	/// A star is added only when its tween completes, so OnDisable returns only the stars that have
	/// finished arriving.
	/// </summary>
	private List<GameObject> starIconList;
	
	private GameObject avatar;
	
	private FighterReceiveInfo info;
	
	//初始化界面
	private bool changed;
	private UIPanel panel;
	
	void Start () {
		starIconList = new List<GameObject>();
		panel = gameObject.GetComponent<UIPanel>();
	}
	
	private void OnEnable(){
		
		//声音
		God.AudioManager.PlayAudio(GodAudioName.COMMON_SUMMON,false);
		
		//添加事件监听
		MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
		
		changed = true;
	}
	private void OnDisable(){
		//删除事件监听
		MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
		
		if(avatar != null){
			// The avatar was registered under the key "Call" in LoadAvatarCallback.
			FighterAvatarManager.GetIns().DisposeAvatar("Call");
			avatar = null;
		}
		foreach (GameObject star in starIconList) {
			if(God.AS != null){
				God.AS.Back(star);
			}
		}
		starIconList.Clear();
		nameContainer.SetActive(false);
		infoLabel.SetActive(false);
		sureBtn.SetActive(false);
	}
	
	void Update () {
        
		// The refresh happens on the first Update after enabling, once Start has created the star
		// list and found the panel.
		if(changed){
			changed = false;
            info = FighterReceiveManager.Create().CurFighterReceiveInfo;
			titleIcon.GetComponent<UISprite>().spriteName = "huode_" + Enums.GetName(info.Fighter.Type).ToLower();
			
			God.AS.Load<GameObject>("Avatar_" + info.Fighter.AvatarID,info.Fighter.AvatarID,LoadAvatarCallback);
			
			GodUnityUtil.SetLabelText(nameLabel,info.Fighter.Name,UILabel.Effect.Shadow);
		
			
			FighterModel fm = DomainUtil.GetModel<FighterModel>(info.Fighter.ItemID);
			UISprite topLeft = bg1_TopLeft.GetComponent<UISprite>();
			// Dividing the color by 255 scales every channel, alpha included, so a stored 204
			// becomes 0.8.
			Color color = fm.GetFighterBgEffectColor() / 255;
            bg1_ButtomRight.GetComponent<UISprite>().color = color;
			color = color;
			bg1_ButtomLeft.GetComponent<UISprite>().color = color;
			color = color;
			bg1_TopRight.GetComponent<UISprite>().color = color;
			topLeft.color = color;
			bg2.GetComponent<UISprite>().color = fm.GetFighterLightEffectColor() / 255;
		}
		
		// The panel depth is pushed back to 27400 on every frame it differs.
		if(panel.depth != 27400){
			panel.depth = 27400;
		}
	}
	
	public void SureBtnClickHandler(){
		DomainUtil.FighterOwner.SelectedFighter = info.Fighter;
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
		God.ViewManager.CloseView(ViewKeys.FIGHTER_RECEIVE_VIEW);
	}
	
	
	private void LoadAvatarCallback(GameObject obj){
		avatar = obj;
		Transform trans = avatar.transform;
		// The target scale is 100 times the prefab scale, so a prefab at scale 1 grows from 0.1 to
		// 100.
		Vector3 toScale = trans.localScale * 1f * 100f;

		GodUnityUtil.AddChild(gameObject,avatar);

		
		Vector3 temp = trans.localScale;
		temp.x = 0.1f;
		temp.y = 0.1f;
		temp.z = 0.1f;
		trans.localScale = temp;
		
		temp = trans.localPosition;
		temp.x = 0;
		temp.y = 45;
		temp.z = 0;
		trans.localPosition = temp;
		
		Renderer[] rends = avatar.GetComponentsInChildren<Renderer>(true);
		foreach (Renderer render in rends) {
			// This changes the shared material, so every renderer using it draws 30 queue steps
			// above this panel's starting render queue.
			render.sharedMaterial.renderQueue = gameObject.GetComponent<UIPanel>().startingRenderQueue + 30;
			render.gameObject.layer = 5;
		}
		
		TweenParms parms = new TweenParms();
		parms.Prop("localScale",toScale);
		parms.OnComplete(OnShowAvatarComplete);
		HOTween.To(trans,0.3f,parms);
		
        FighterAvatarManager.GetIns().AddAvatar("Call", avatar);
    }
	
	//显示完召唤对象
	private void OnShowAvatarComplete(){
		FighterAudioUtil.PlaySelectAudio(info.Fighter);
		
		nameContainer.SetActive(true);
		
		//动画，星星滚入
		ShowStar();
	}
	

	private void ShowStar(){
		GameObject go;
		Transform goTrans;
		
		List<int> posList = new List<int>();
		int starNum = info.Fighter.Model.InitStar;
		// Only counts 1 to 5 get centered x offsets. The loop below indexes posList by star, so
		// the count must stay in that range.
		switch (starNum) {
			case 1:
				posList.Add(0);
				break;
			case 2:
				posList.Add(-22);
				posList.Add(22);
				break;
			case 3:
				posList.Add(-45);
				posList.Add(0);
				posList.Add(45);
				break;
			case 4:
				posList.Add(-68);
				posList.Add(-22);
				posList.Add(22);
				posList.Add(68);
				break;
			case 5:
				posList.Add(-90);
				posList.Add(-45);
				posList.Add(0);
				posList.Add(45);
				posList.Add(90);
				break;
			default:
				break;
		}
		
		
		for(int i=0;i < starNum;i++){
			go = Instantiate(starIcon) as GameObject;
			GodUnityUtil.AddChild(gameObject,go);
			go.SetActive(true);
			goTrans = go.transform;
			Vector3 temp = goTrans.localScale;
			temp.x = 0.1f;
			temp.y = 0.1f;
			temp.z = 0.1f;
			goTrans.localScale = temp;
			
			temp = goTrans.localPosition;
			temp.x = 0;
			temp.y = 80;
			temp.z = 0;
			goTrans.localPosition = temp;
			
			TweenParms parms = new TweenParms();
			// Stars start 0.2 seconds apart. Three stars begin at 0, 0.2 and 0.4 seconds and land
			// at 0.5, 0.7 and 0.9 seconds.
			parms.Delay(i * 0.2f);
			parms.Prop("localScale",Vector3.one);
			temp = goTrans.position;
			temp.x = posList[i];
			temp.y = -65;
			temp.z = 0;
			parms.Prop("localPosition",temp);
			parms.OnComplete(OnShowStarComplete,go,i);
			HOTween.To(goTrans,0.5f,parms);
		}
	}
	
	private void OnShowStarComplete(TweenEvent args){
		GameObject go = (GameObject)args.parms[0];
		GodUnityUtil.AddChild(gameObject,go);
		starIconList.Add(go);
		int index = (int)args.parms[1];
		// The confirm button appears when the star with the last index finishes.
		if(index == info.Fighter.Model.InitStar-1){
			sureBtn.SetActive(true);
		}
		// For an already-owned fighter the label reads that it was converted into N soul stones,
		// where N comes from GetFighter2ChipNum(info.Star). The label is rewritten on each star
		// completion.
		if(info.Called){
			infoLabel.SetActive(true);
			string msg = GodUnityUtil.GetAndSetColorStr(DomainUtil.FighterOwner.GetFighter2ChipNum(info.Star)+"个",GodColor.GREEN);
			msg = "您已经拥有" + info.Fighter.Name + "，自动转换成"+msg+"魂石（"+info.Fighter.Name+"）";
			GodUnityUtil.SetLabelText(infoLabel,msg,UILabel.Effect.Shadow);
		}else{
			infoLabel.SetActive(false);
		}
	}
	
	
	/*******
	 * 事件
	 */
	private void GuideOperateHandler(EventInfo<GuideOperateArgs,object> info){
		// A guide step of this type confirms as if the button were clicked.
		if(info.Args.Type == GodOperationType.CLOSE_CALL_FIGHTER_VIEW){
			//点击确定按钮
			SureBtnClickHandler();
		}
	}
}
