/*
 * Stores the ActivityModel last passed to UpdateModel; only that method can change it.
 */
using UnityEngine;

using bralania.god.main;
using bralania.god.activity;
using bralania.god.basal;

class ActivityBtnController : MonoBehaviour
{
		
	public ActivityModel ActivityModel{get;private set;}
	
	public void UpdateModel (ActivityModel model)
	{
		ActivityModel = model;
	}
}
