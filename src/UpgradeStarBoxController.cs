/*
 * Shows a star-upgrade result comparing the old and new fighter. Start makes four ability rows
 * from the template. After UpdateByData supplies both fighters, the next Update fills the two
 * fighter cards. It also writes the power change into the template row itself and fills one row
 * per growth ability. Rows whose growth is 0 or less on the new fighter are hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.fighter;
using bralania.god.basal;
using bralania.god.common;

public class UpgradeStarBoxController : MonoBehaviour
{
    public FighterItemController oldFighterItem;
    public FighterItemController newFighterItem;
    public UIGrid abilityGrid;
    public GameObject abilityItem;

    private List<GameObject> abilityItemList;
    private bool changed;
    private Fighter oldFighter;
    private Fighter newFighter;
    /// <summary>
    /// Paired by index with list2: row i shows the growth value from list1 and, in parentheses, the
    /// gain in the matching base stat from list2. The two lists and the four rows made in Start
    /// must stay the same length.
    /// </summary>
    private List<FightAbility> list1 = new List<FightAbility>() 
    { FightAbility.MAX_HP_GROWTH, FightAbility.ATTACK_GROWTH, FightAbility.PHY_DEF_GROWTH, FightAbility.MAG_DEF_GROWTH };
    private List<FightAbility> list2 = new List<FightAbility>() 
    { FightAbility.MAX_HP, FightAbility.ATTACK, FightAbility.PHY_DEF, FightAbility.MAG_DEF };
    void Start()
    {
        abilityItemList = new List<GameObject>();

        // Four rows, one per entry in list1; Update indexes abilityItemList by the list position.
        for (int i = 0; i < 4; i++)
        {
            GameObject go = GameObject.Instantiate(abilityItem) as GameObject;
            Transform trans = go.transform;
            abilityGrid.AddChild(trans);
            trans.localScale = Vector3.one;

            abilityItemList.Add(go);
        }

        abilityGrid.Reposition();
    }

    void Update()
    {
        if (changed)
        {
            changed = false;
            oldFighterItem.UpdateByData(oldFighter);
            newFighterItem.UpdateByData(newFighter);

            string f = GodUnityUtil.GetAndSetColorStr("   战斗力：", GodColor.GOLD);
            f += GodUnityUtil.GetAndSetColorStr(oldFighter.Power.ToString(), GodColor.YELLOW);
            string f2 = GodUnityUtil.GetAndSetColorStr(newFighter.Power.ToString(), GodColor.YELLOW);
            // The power gain is new power minus old. For example, 1200 to 1500 shows "+ 300".
            f2 += GodUnityUtil.GetAndSetColorStr("（战斗力 + " + (newFighter.Power - oldFighter.Power) + "）", GodColor.GREEN);

            // The template object itself serves as the power row, apart from the four cloned
            // ability rows.
            abilityItem.GetComponent<UpgradeStarAbilityItemController>().UpdateByData(f, f2);

            for (int i = 0; i < list1.Count; i++)
            {
                // A row is shown only if the new fighter has a positive value for that growth
                // ability.
                if (newFighter.GetAbilityValue(list1[i]) > 0)
                {
                    f = FightAbilitys.GetDesc(list1[i]) + "：";
                    f += GodUnityUtil.GetAndSetColorStr(oldFighter.GetAbilityValue(list1[i]).ToString(), GodColor.YELLOW);
                    f2 = "（" + FightAbilitys.GetDesc(list2[i]) + " + ";
                    // The bracketed gain comes from the base stat in list2, not the growth value.
                    // For example, MAX_HP going from 800 to 950 shows "+ 150" beside the new
                    // MAX_HP_GROWTH value.
                    f2 += (newFighter.GetAbilityValue(list2[i]) - oldFighter.GetAbilityValue(list2[i])).ToString() + "）";
                    f2 = GodUnityUtil.GetAndSetColorStr(f2, GodColor.GREEN);
                    f2 = GodUnityUtil.GetAndSetColorStr(newFighter.GetAbilityValue(list1[i]).ToString(), GodColor.YELLOW) + f2;

                    abilityItemList[i].GetComponent<UpgradeStarAbilityItemController>().UpdateByData(f, f2);
                    abilityItemList[i].SetActive(true);
                }
                else
                {
                    abilityItemList[i].SetActive(false);
                }
            }

            abilityGrid.Reposition();
        }
    }

    /// <summary>
    /// Only stores the fighters; the display is built on the next Update.
    /// </summary>
    public void UpdateByData(Fighter oldFighter, Fighter newFighter)
    {
        this.oldFighter = oldFighter;
        this.newFighter = newFighter;
        changed = true;
    }

    public void SureBtnClickHandler()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, new RequestPopBoxCloseArgs(50));
    }
}
