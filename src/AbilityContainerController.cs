/*
 * Shows one fighter's description and its list of abilities in a scrolling panel. UpdateByData
 * stores a non-null fighter and sets a dirty flag. The next Update then rebuilds both labels,
 * repositions the table and resizes the background to fit. Re-enabling the object scrolls the view
 * back to its start.
 */
using UnityEngine;
using bralania.core;
using System.Text;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.common;

public class AbilityContainerController : MonoBehaviour
{
	public UIScrollView scrollView;
	public UITable table;
	public GameObject DescLabel;
	public UIWidget abilityContainer;
	public UISprite bg;
	public GameObject abilityLabel;
	private Fighter fighter;
	private bool changed = false;
	
	protected void OnEnable()
	{
		scrollView.ResetPosition();
	}
	
	protected void Update()
	{
		// The fighter is read only here, and changed is set only together with a non-null fighter,
		// so the field is never dereferenced while unset.
		if(changed){
			changed = false;
			GodUnityUtil.SetLabelText(DescLabel, fighter.Model.Desc, UILabel.Effect.Shadow);
			
			StringBuilder sb = new StringBuilder();
			for (int k =0; k < bralania.god.fighter.FighterUpgradeManager.ABILITY_TYPE_LIST.Count; k++) {
				FightAbility type = bralania.god.fighter.FighterUpgradeManager.ABILITY_TYPE_LIST[k];
				if (fighter.HasAbility(type)) {
					int num = fighter.GetAbilityValue (type);
					// The first four entries of ABILITY_TYPE_LIST get green names and all later
					// entries get yellow names.
					if (k < 4) {
						sb.Append (GodUnityUtil.GetAndSetColorStr(FightAbilitys.GetDesc(type) + "：", GodColor.GREEN));
					} else {
						sb.Append (GodUnityUtil.GetAndSetColorStr (FightAbilitys.GetDesc(type) + "：", GodColor.YELLOW));
					}
					if (type == FightAbility.CURE || type == FightAbility.CRIT_DAM_PCT) {
						// These two abilities are shown as a percentage by integer division by
						// 100, so a value of 1550 is shown as 15%.
						sb.Append(GodUnityUtil.GetAndSetColorStr(num/100 + "%", GodColor.WHITE));
					} else {
						sb.Append (GodUnityUtil.GetAndSetColorStr (num.ToString (), GodColor.WHITE));
					}
					sb.Append ("\n");
				}
			}
			GodUnityUtil.SetLabelText(abilityLabel, sb.ToString(), UILabel.Effect.Shadow);
			table.Reposition();
			// Keeps the background 40 units taller than the rebuilt label.
			bg.height = abilityLabel.GetComponent<UILabel>().height + 40;
		}
	}
	
	public void UpdateByData(Fighter fighter)
	{
		// A null argument is ignored, so the previous fighter stays shown and nothing is rebuilt.
		if(fighter != null)
		{
			this.fighter = fighter;
			changed = true;
		}
	}
}
