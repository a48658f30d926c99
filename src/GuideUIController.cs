/*
 * Places and animates the pointer for the current guide step, and turns clicks on it into guide
 * progress. Enabling the component only sets a flag, and the next Update reads the step from the
 * guide manager, shows one of three containers and positions it. A click on that container runs
 * the step, closes the guide-related views and moves the manager to the next step. A click on the
 * transparent background instead shows a tip and opens the guide animation view.
 */
using UnityEngine;
using bralania.god.basal;


public class GuideUIController : MonoBehaviour {

	//	圆圈手势
	public GameObject identifyContainer;

	//	开启新功能手势
	public GameObject funOpenContainer;

	//	空显示
	public GameObject emptyContainer;

	//	透明按钮
	public GameObject bg;

	/// <summary>
	/// Set by OnEnable and cleared by Update, so the step is read and laid out once per enable
	/// rather than every frame.
	/// </summary>
	private bool changed;

	/// <summary>
	/// Cached in Update and used later by the click handler, so a click acts on the step that was
	/// shown.
	/// </summary>
	private GuideStep step;

	void Start () {
		UIEventListener.Get (funOpenContainer).onClick = GuideContainerClickHandler;

		UIEventListener.Get (emptyContainer).onClick = GuideContainerClickHandler;

		UIEventListener.Get (identifyContainer).onClick = GuideContainerClickHandler;

		// The background is clickable, so taps outside the pointer are caught and answered with a
		// tip instead of advancing the guide.
		UIEventListener.Get (bg).onClick = BgClickHandler;
	}

	void OnEnable(){
		changed = true;
	}

	void OnDisable(){
		// All three are hidden so that the next enable shows only the container chosen for the new
		// step.
		funOpenContainer.SetActive (false);
		emptyContainer.SetActive (false);
		identifyContainer.SetActive (false);
	}
	
	void Update () {
		if (changed) {
			changed = false;
			step = God.GuideManager.CurStep;

			GameObject displayContainer = null;

			// A display type other than these three leaves displayContainer null, so nothing is
			// shown.
			if(step.GetDisplayType() == GuideDisplayType.FUN_OPEN_GUIDE){
				displayContainer = funOpenContainer;
			} else if(step.GetDisplayType() == GuideDisplayType.EMPTY){
				displayContainer = emptyContainer;
			} else if(step.GetDisplayType() == GuideDisplayType.IDENTIFY_GUIDE){
				displayContainer = identifyContainer;
			}

            if(displayContainer != null){
                displayContainer.SetActive (true);

                Vector3 pos = displayContainer.transform.localPosition;
                pos.x = step.DisplayX;
                pos.y = step.DisplayY;
                displayContainer.transform.localPosition = pos;

				Vector3 scale = displayContainer.transform.localScale;
				// Scale is the configured value times 1.3 on every axis. For example, a
				// DisplayScale of 1 gives (1.3, 1.3, 1.3), and with Reversal set it gives (-1.3,
				// 1.3, 1.3), which mirrors the pointer horizontally.
				scale.x = step.DisplayScale * 1.3f;
				scale.y = step.DisplayScale * 1.3f;
				scale.z = step.DisplayScale * 1.3f;

				if(step.Reversal){
					scale.x = - step.DisplayScale * 1.3f;
				}

				displayContainer.transform.localScale = scale;
                
            }
		}
	}

	private void GuideContainerClickHandler(GameObject obj){
		step.DoStep ();

		// The views are closed before DoNextStep, so any views it opens for the next step are not
		// closed here.
		God.ViewManager.CloseView (ViewKeys.GUIDE_MASK_VIEW);

		God.ViewManager.CloseView (ViewKeys.GUIDE_VIEW);
		if(God.ViewManager.IsOpened(ViewKeys.INTRODUCE_BOX)){
			God.ViewManager.CloseView(ViewKeys.INTRODUCE_BOX);
		}

		if (God.ViewManager.IsOpened (ViewKeys.GUIDE_ANIME_VIEW)) {
			God.ViewManager.CloseView (ViewKeys.GUIDE_ANIME_VIEW);
		}

		God.GuideManager.DoNextStep ();
	}

	void BgClickHandler(GameObject obj){
		God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("亲，请按指引操作哦～", 1.5f));
		if(!God.ViewManager.IsOpened(ViewKeys.GUIDE_ANIME_VIEW)){
			God.ViewManager.OpenView(ViewKeys.GUIDE_ANIME_VIEW,null);
		}
	}

}
