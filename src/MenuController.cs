/*
 * Builds a vertical column of menu buttons from TypeList by cloning the menuIns template under
 * this object. Each clone sits menuVGap units below the one before it and receives its MenuType.
 * Start builds the column once, and ResetTypeList swaps in a new list and rebuilds it. Rebuilding
 * reuses the clones already held in menuItemList.
 */
using UnityEngine;
using System.Collections.Generic;
internal class MenuController : MonoBehaviour {
	public GameObject menuIns;
	public List<MenuType> TypeList;
	public int menuVGap = -66;
	private List<GameObject> menuItemList = new List<GameObject>();

	void Start () {
		CreateBtns();
	}

	public void CreateBtns () {
		for (int i = 0; i < TypeList.Count; i ++) {
			GameObject menuObj;
			// Existing buttons are reused and only missing ones are created, so the pool only
			// grows; buttons beyond the new list's length are deactivated.
			if (this.menuItemList.Count <= i) {
				menuObj = GameObject.Instantiate(this.menuIns) as GameObject;
				bralania.god.common.GodUnityUtil.AddChild (this.gameObject, menuObj);
				this.menuItemList.Add (menuObj);
			}
			MenuType type = TypeList[i];
			GameObject menu = this.menuItemList[i] ;
			Transform mtran = menu.transform;
			mtran.localScale = Vector3.one;
			// Positions are measured from the template's own local position. With the default gap
			// of -66, item 0 sits at the template's y and item 2 sits 132 units below it.
			mtran.localPosition = new Vector3 (menuIns.transform.localPosition.x, menuIns.transform.localPosition.y + i * menuVGap);
			menu.GetComponent<MenuItemController>().UpdateType(type);
			menu.SetActive(true);
		}
		for (int i = TypeList.Count; i < this.menuItemList.Count; i ++) {
			this.menuItemList[i].SetActive(false);
		}
	}

	public void ResetTypeList (List<MenuType> list) {
		this.TypeList = list;
		CreateBtns ();
	}
	
}
