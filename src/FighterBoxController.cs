/*
 * Hosts one pop-up box for ID 10000 while enabled, listening to the main pop-box open and close
 * events. An open request replaces any current box, grows it from 0.1 to full scale, and gives its
 * panels fresh depths. A close request, click or drag hides the background and shrinks this
 * container to zero. The box returns to God.AS only after that tween ends.
 */
using UnityEngine;
using bralania.core;
using bralania.god.common;
using Holoville.HOTween;

public class FighterBoxController : MonoBehaviour {
	
	public GameObject bg;
	
	private GameObject box;

	/// <summary>
	/// Running depth counter for box panels, where zero means unset. It is cleared on disable, so
	/// the next open recomputes it from the BoxPanel depth.
	/// </summary>
	private int maxDepth;

	//动画时间
	private float animeTime = 0.2f;
	
	private void OnEnable(){
		MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Add(RequestPopBoxOpenHandler);
		MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Add(RequestPopBoxCloseHandler);
	}
	
	private void OnDisable(){
		maxDepth = 0;
		MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Remove(RequestPopBoxOpenHandler);
		MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Remove(RequestPopBoxCloseHandler);
	}
	
	private void OnClick(){
		bg.SetActive(false);
		CloseContainer();
	}
	
	private void OnDrag(){
		bg.SetActive(false);
		CloseContainer();
	}
	
	//关闭容器
	private void CloseContainer(){
		TweenParms parms = new TweenParms();
		parms.Prop("localScale",Vector3.zero);
		parms.OnComplete(OnCloseComplete);
		HOTween.To(transform,animeTime,parms);
	}
	
	private void OnCloseComplete(){
		// The box is released only after the shrink tween, so it stays visible while shrinking.
		God.AS.Back(box);
		box = null;
	}
	
	//关闭请求
	private void RequestPopBoxCloseHandler(EventInfo<RequestPopBoxCloseArgs,object> info){
		int id = info.Args.ID;
		if(id == 10000){
			bg.SetActive(false);
			CloseContainer();
		}
	}
	
	//打开请求
	private void RequestPopBoxOpenHandler(EventInfo<RequestPopBoxOpenArgs,object> info){
		int id = info.Args.ID;
		if(id == 10000){
			if(box != null){
				God.AS.Back(box);
				box = null;
			}
			box = info.Args.Box;
			bg.SetActive(true);
			// Killing any pending close tween is required here. Otherwise its OnCloseComplete
			// would release the new box just assigned.
			HOTween.Kill(transform);
			transform.localScale = Vector3.one;
			GodUnityUtil.AddChild(gameObject,box);
			Transform boxTrans = box.transform;
			boxTrans.localPosition = Vector3.zero;
			boxTrans.localScale = new Vector3(0.1f,0.1f,0.1f);
			TweenParms parms = new TweenParms();
			parms.Prop("localScale",Vector3.one);

			UIPanel[] panels = box.GetComponentsInChildren<UIPanel>(true);
			if(maxDepth == 0){
				maxDepth = God.UI.BoxPanel.GetComponent<UIPanel>().depth - 6000;
			}
			// Each panel takes the next depth. With a BoxPanel depth of 6100, a box with two
			// panels gets 101 and 102, and the next box continues at 103.
			foreach (UIPanel panel in panels) {
				maxDepth ++ ;
				panel.depth = maxDepth;
			}

			HOTween.To(boxTrans,animeTime,parms);
			bg.transform.localScale = Vector3.one;
		}
	}
}
