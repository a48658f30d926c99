using UnityEngine;
using System.Collections;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.common;

/// <summary>
/// One fighter slot of the formation: shows the fighter's model and takes the fighter off when
/// tapped.
/// </summary>
public class FormationItemController : MonoBehaviour {
	public GameObject rightPanel;

	private GameObject avatar;
	private Fighter fighter;
	private uint doLoadID;

	private void OnClick()
	{
		if(this.fighter != null)
		{
			DomainUtil.FormationOwner.Remove(this.fighter.ID);
		}
	}

	public void UpdateByData(Fighter fighter)
	{
		if(this.doLoadID > 0)
		{
			God.StopFiber(this.doLoadID);
		}
		// The model is kept while the same fighter stays in the slot.
		if(this.avatar != null && (fighter == null || this.fighter == null || this.fighter.ID != fighter.ID))
		{
			God.AS.Back(this.avatar);
			this.avatar = null;
		}
		if(fighter != null && this.avatar == null)
		{
			this.doLoadID = God.RunFiber(this.DoLoad(fighter), 0f);
		}
		this.fighter = fighter;
	}

	private IEnumerator DoLoad(Fighter fighter)
	{
		yield return new WaitForEndOfFrame();
		God.AS.Load<GameObject>("Avatar_" + fighter.AvatarID, fighter.AvatarID, this.LoadAvatarCallback);
	}

	private void LoadAvatarCallback(GameObject obj)
	{
		if(this.avatar != null)
		{
			God.AS.Back(this.avatar);
		}
		this.avatar = obj;
		Transform transform = this.avatar.transform;
		// Scale, position and render queue as TotemItemController places its formation avatar.
		Vector3 localScale = transform.localScale * 100f;
		GodUnityUtil.AddChild(this.gameObject, this.avatar);
		transform.localScale = localScale;
		transform.localPosition = new Vector3(0, 20, -2);
		foreach(Renderer render in this.avatar.GetComponentsInChildren<Renderer>(true)) {
			// Drawn over the NGUI panel, on Unity's UI layer.
			render.sharedMaterial.renderQueue = rightPanel.GetComponent<UIPanel>().startingRenderQueue + 5;
			render.gameObject.layer = 5;
		}
		FighterAvatarManager.GetIns().AddAvatar("FormationUI", this.avatar);
	}
}
