/*
 * Queues floating text bubbles for ability gains and queues icons, then plays both out from
 * Update. ShowAnime fills the text queue and AddIcon fills the icon queue, and each sets showed,
 * which gates all work in Update. While showed is set, Update spawns one rising, fading label
 * every 16 frames and starts one icon tween per frame. OnComplete deactivates each finished object
 * and hands it to God.AS.Back. showed clears once both queues are empty.
 */
using UnityEngine;
using System.Collections;
using bralania.god.common;
using bralania.god.basal;
using System.Collections.Generic;
using Holoville.HOTween;

public class FighterAnimeConroller : MonoBehaviour {

	public GameObject numLabel;

	private Queue<GameObject> iconQueue;

	private Queue<string> bubbleInfoQueue;

    /// <summary>
    /// The four slots are cycled by iconCount % 4, so the fifth icon (iconCount 4) reuses the first
    /// slot at (70, 195).
    /// </summary>
    private static List<Vector3> positionList = new List<Vector3>() { new Vector3(70, 195, 0), new Vector3(200, 195, 0), new Vector3(70, 65, 0), new Vector3(200, 65, 0) };

	//数量
	private int iconCount;
	
	/// <summary>
	/// Counts frames between bubbles. A label spawns only when the count passes 15, and the count
	/// then resets, so one label appears per 16 frames.
	/// </summary>
	private int bubbleTime;
	
	private bool showed;

	private float MovePosY{ get; set; }
	private float InitPosX{ get; set; }
	private float InitPosY{ get; set; }

	
	/// <summary>
	/// Both queues are created here, so ShowAnime and AddIcon must not run before Start.
	/// </summary>
	void Start () {
		iconQueue = new Queue<GameObject>();
		bubbleInfoQueue = new Queue<string>();
	}
	
	void OnDisable(){
		// Only pending text is dropped on disable. Queued icons stay and resume once the object is
		// enabled again.
		bubbleInfoQueue.Clear();
	}
	

	void Update () {
		if(showed){
			
			if(bubbleInfoQueue.Count > 0 ){
				
				Transform goTrans;
				Vector3 temp = new Vector3();
				
				bubbleTime ++;
				if(bubbleTime > 15){
					GameObject go = Instantiate(numLabel) as GameObject;
					GodUnityUtil.AddChild(gameObject,go);
					goTrans = go.transform;
					goTrans.localScale = Vector3.one;
					temp.x = InitPosX;
					temp.y = InitPosY;
					temp.z = 0;
					goTrans.localPosition = temp;
					go.SetActive(true);
					
					GodUnityUtil.SetLabelText(go,bubbleInfoQueue.Dequeue(),UILabel.Effect.Shadow);
					
					TweenParms parms = new TweenParms();
					temp.y = MovePosY;
					parms.Prop("localPosition",temp);
					// Only the position tween carries the callback. The alpha tween has the same 2
					// second length, so the label is recycled as it finishes fading.
					parms.OnComplete(OnComplete,go);
					HOTween.To(goTrans,2.0f,parms);

					parms = new TweenParms();
					parms.Prop("alpha",0);
					HOTween.To(go.GetComponent<UILabel>(),2.0f,parms);
					
					bubbleTime = 0;
				}
				
			}
			
			// One icon is dequeued per frame, so several queued icons start their 0.5 second
			// move-and-shrink a frame apart.
			if(iconQueue.Count > 0){
				TweenParms parms = new TweenParms();
				Vector3 temp = new Vector3();
				temp.x = -125;
				temp.y = 125;
				temp.z = 0;
				parms.Prop("localPosition",temp);
				temp.x = 0.3f;
				temp.y = 0.3f;
				temp.z = 0.3f;
				parms.Prop("localScale",temp);
				GameObject go = iconQueue.Dequeue();
				parms.OnComplete(OnComplete,go);
				HOTween.To(go.transform,0.5f,parms);
			}
		}

		if(showed && bubbleInfoQueue.Count==0 && iconQueue.Count == 0){
			showed = false;
		}
		
		
	}
	
	//传进来当前属性
	public void ShowAnime(List<Ability> abilityList, float initPosX = -130, float initPosY = 60, float movePosY = 200){
		InitPosX = initPosX;
		InitPosY = initPosY;
		MovePosY = movePosY;
		foreach (Ability ability in abilityList) {
			// These two types are shown as a percentage of the value divided by 100, so a value of
			// 1500 reads "+ 15%".
			if(ability.GetAbilityType() == FightAbility.CURE || ability.GetAbilityType() == FightAbility.CRIT_DAM_PCT){
				bubbleInfoQueue.Enqueue(ability.GetDesc() + " + " + ability.GetValue()/100 + "%");
			}else{
				bubbleInfoQueue.Enqueue(ability.GetDesc()+ " + " + ability.GetValue());
			}
		}

		showed = true;
	}
	
	public void AddIcon(GameObject icon){
		GameObject go = Instantiate(icon) as GameObject;
		iconQueue.Enqueue(go);
		GodUnityUtil.AddChild(gameObject,go);
		Transform goTrans = go.transform;
		goTrans.localScale = Vector3.one;
		goTrans.localPosition = positionList[iconCount%4];
		iconCount++;
		showed = true;
	}
	
	private void OnComplete(TweenEvent args){
		// Holds the object passed to OnComplete when its tween was set up.
		GameObject go = (GameObject)args.parms[0];
		go.SetActive(false);
		God.AS.Back(go);
	}
}
