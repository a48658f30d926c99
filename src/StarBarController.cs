/*
 * Lights the stars earned on a boss level. Assigning CampaignLevelInfo marks the bar dirty, and
 * the next Update turns on the first GetStarNum entries of lightStarList. ResetStar turns every
 * star off and is meant to be called before a new level is assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.god.campaign;

public class StarBarController : MonoBehaviour {

	public List<GameObject> lightStarList;

	private bool isChanged;
	private CampaignLevelInfo campaignLevelInfo;
	
	 private void Update(){
		if(isChanged){
			isChanged = false;
			// Only boss levels light stars; for any other level the bar stays as ResetStar left
			// it.
			if (campaignLevelInfo.IsBoss()){
				int lightNum = CampaignLevelInfo.GetStarNum();
				for(int i = 0; i < lightNum; i+=1){
					lightStarList[i].SetActive(true);
				}
			}
			
		}
	}
	
	public void ResetStar(){
		foreach(GameObject star in lightStarList){
			star.SetActive(false);
		}
	}
	
	public CampaignLevelInfo CampaignLevelInfo{
		get {
			return campaignLevelInfo;
		}
		
		set {
			campaignLevelInfo = value;
			isChanged = true;
		}
	}
	
}
