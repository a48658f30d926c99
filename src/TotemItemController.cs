/*
 * Shows the 3D avatar of one totem fighter in the formation UI and removes that fighter from the
 * formation on click. UpdateByData cancels a pending load and returns the old avatar to God.AS
 * when the fighter changes or is cleared. It then starts a DoLoad fiber that requests the avatar
 * at the end of the frame, and LoadAvatarCallback parents, scales and layers the result.
 * avatarList tracks loaded instances so OnDisable can return them all.
 */
using UnityEngine;
using System.Collections;
using bralania.god.fighter;
using System.Collections.Generic;
using bralania.god.formation;
using bralania.god.common;

public class TotemItemController : MonoBehaviour {
	public GameObject rightPanel;
	
	private GameObject avatar;
	private Fighter fighter;
	private uint doLoadID;
	private List<GameObject> avatarList;
	
	private void Start()
	{
		avatarList = new List<GameObject>();
	}
	
	private void OnDisable()
	{
		foreach(GameObject avatar in this.avatarList)
		{
			God.AS.Back(avatar);
		}
		this.avatarList.Clear();
		this.avatar = null;
	}
	
	private void OnClick()
	{
		if(this.fighter != null)
		{
			FormationOwner owner = DomainUtil.FormationOwner;
			owner.Remove(this.fighter, 0);
		}
	}
	
	public void UpdateByData(Fighter fighter)
	{
		// Stops an earlier load so a quick change of fighter does not attach an avatar for the
		// previous one.
		if(this.doLoadID > 0)
		{
			God.StopFiber(this.doLoadID);
		}
		if(fighter != null)
		{
			// The same fighter keeps its avatar, and DoLoad then skips loading because avatar is
			// still set.
			if(this.fighter != null && this.fighter.ID != fighter.ID)
			{
				this.avatarList.Remove(this.avatar);
				God.AS.Back(this.avatar);
				this.avatar = null;
			}
			
			this.doLoadID = God.RunFiber(this.DoLoad(fighter), 0f);
		}
		else if(this.avatar != null)
		{
			this.avatarList.Remove(this.avatar);
			God.AS.Back(this.avatar);
			this.avatar = null;
		}
		this.fighter = fighter;
	}
	
	private IEnumerator DoLoad(Fighter fighter)
	{
		yield return new WaitForEndOfFrame();
		if(this.avatar == null) {
			God.AS.Load<GameObject>(
					"Avatar_" + fighter.AvatarID, fighter.AvatarID, this.LoadAvatarCallback);
		}
	}
	
	private void LoadAvatarCallback(GameObject obj) 
	{
		// Returns every avatar still held before taking the new one, so at most one stays
		// attached.
		foreach(GameObject avatar in this.avatarList)
		{
			God.AS.Back(avatar);
		}
		this.avatarList.Clear();
		this.avatar = obj;
		
		Transform transform = this.avatar.transform;
		// Scale is captured before AddChild and written back after it, enlarged 100 times.
		Vector3 localScale = transform.localScale * 1f * 100f;
		
		GodUnityUtil.AddChild(this.gameObject, this.avatar);
		transform.localScale = localScale;
		Vector3 localPosition = transform.localPosition;
		localPosition.x = 0;
		localPosition.y = 20;
		localPosition.z = - 2;
		transform.localPosition = localPosition;
		
		Renderer[] renders = this.avatar.GetComponentsInChildren<Renderer>(true);
		foreach(Renderer render in renders) {
			// Renderers draw 5 above the right panel's starting queue and move to layer 5, Unity's
			// built-in UI layer.
			render.sharedMaterial.renderQueue = rightPanel.GetComponent<UIPanel>().startingRenderQueue + 5;
			render.gameObject.layer = 5;
		}
		
		FighterAvatarManager.GetIns().AddAvatar("FormationUI", this.avatar);
		this.avatarList.Add(this.avatar);
	}
}
