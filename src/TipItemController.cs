/*
 * Registers click listeners on a close button and an open button at start; both listeners take no
 * action when clicked.
 */
using UnityEngine;

class TipItemController : MonoBehaviour {
	public GameObject descLabel;
	public GameObject closeBtn;
	public GameObject openBtn;
	
	void Start () {
		UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
		UIEventListener.Get(openBtn).onClick = OnClickOpenBtnHandler;
	}
	
	private void OnClickCloseBtnHandler(GameObject obj)
	{
	}
	
	private void OnClickOpenBtnHandler(GameObject obj)
	{
	}
}
