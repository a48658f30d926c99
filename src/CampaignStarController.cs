using System.Collections.Generic;
using UnityEngine;
using bralania.god.campaign;

/// <summary>
/// The star bar over a boss level's node on the campaign map: one lit star per star earned.
/// </summary>
public class CampaignStarController : MonoBehaviour {

	public List<GameObject> lightStarList;

	public void SetData(CampaignLevelInfo info){
		int lightNum = info.GetStarNum();
		for(int i = 0; i < lightStarList.Count; i++){
			lightStarList[i].SetActive(i < lightNum);
		}
	}
}
