/*
 * Shows one award of the preferential pay plan: its icon, count, optional effect and description.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;

internal class PreferentialPayPlanAwardItemController : MonoBehaviour
{
	
	public GameObject desc;
	
	public PackageIconController controller;
	
	private bool isChanged = false;
	
	private Award award;
	
	public Award Award {
		get {
			return award;
		}
		set {
			award = value;
			// Setting Award only raises the flag; Update applies it on the next frame, once per
			// assignment.
			isChanged = true;
		}
	}
	
	private void Update ()
	{
		if (true == isChanged) {
			isChanged = false;
			controller.SetIcon (Award, 1f);
			controller.SetNum (Award.Num.ToString (), GodColor.WHITE);
			if (Award.NeedEffect ()) {
				controller.ShowEffect (Award.EffectName);
			}
			desc.SetLabelText (Award.Desc, GodColor.BROWN, UILabel.Effect.None);
		}
	}
}
