/*
 * Draws MAX_STAR star slots, lit for the first num and grey for the rest, using one grid of lit
 * stars and one of grey stars. Both grids are repositioned after each update.
 */
using bralania.god.common;
using System.Collections.Generic;
using UnityEngine;
class UnionWarStarBarController : MonoBehaviour {
	
	public GameObject lightStarGrid;
	public GameObject lightStarIns;
	public GameObject greyStarGrid;
	public GameObject greyStarIns;
	
	public int MAX_STAR;
	
	private List<GameObject> lightStarList = new List<GameObject>();
	
	private List<GameObject> greyStarList = new List<GameObject>();
	
	public void UpdateStar(int num) {
		GodUnityUtil.GetShowGameObjectList(lightStarIns, MAX_STAR, lightStarList, lightStarGrid, true);
		GodUnityUtil.GetShowGameObjectList(greyStarIns, MAX_STAR, greyStarList, greyStarGrid, true);
		// Example: MAX_STAR 5 and num 2 light slots 0 and 1 and grey slots 2 to 4; a num of 0
		// greys every slot.
		for (int i = 0; i < num; i++) {
			lightStarList[i].SetActive(true);
			greyStarList[i].SetActive(false);
		}
		for (int i = num; i < MAX_STAR; i++) {
			greyStarList[i].SetActive(true);
			lightStarList[i].SetActive(false);
		}
		lightStarGrid.GetComponent<UIGrid>().Reposition();
		greyStarGrid.GetComponent<UIGrid>().Reposition();
	}
}
