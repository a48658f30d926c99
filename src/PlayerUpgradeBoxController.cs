/*
 * Shows the level-up box. UpdateByData stores the old and new levels, and the next Update fills
 * the labels from the level-right models. The new energy is the current energy, and the old energy
 * is worked back by removing each level's grant. Icons for modules opened by the new levels are
 * laid out in a table, reusing a growing pool of icon objects. While shown, the guide panel is
 * hidden and restored on disable.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.player;
using bralania.god.basal;
using bralania.god.common;

public class PlayerUpgradeBoxController : MonoBehaviour
{
    public GameObject oldLevelLabel;
    public GameObject newLevelLabel;
    public GameObject oldEnergyLabel;
    public GameObject newEnergyLabel;
    public GameObject oldMaxEnergyLabel;
    public GameObject newMaxEnergyLabel;
    public GameObject oldFighterLevelLabel;
    public GameObject newFighterLevelLabel;
    public GameObject moduleItem;
    public GameObject moduleTable;
    public GameObject moduleIcon;
    public GameObject upgradeEff;

    /// <summary>
    /// Icon pool whose first entry is the scene's moduleIcon itself; extra icons are cloned from it
    /// when more are needed and kept for later use.
    /// </summary>
    private List<GameObject> moduleIconList;
    private bool changed;
    private int oldLevel;
    private int newLevel;

    public PlayerUpgradeBoxController()
    {
    }

    void Start()
    {
        moduleIconList = new List<GameObject>();
        moduleIconList.Add(moduleIcon);
    }

    void OnEnable()
    {
        // The guide panel is hidden while this box is open and shown again in OnDisable.
        God.UI.GuidePanel.SetActive(false);
        God.AudioManager.PlayAudio("Common_raise");
        upgradeEff.GetComponent<UIEffectController>().Show();
    }

    void OnDisable()
    {
        God.UI.GuidePanel.SetActive(true);
    }

    void Update()
    {
        if (changed)
        {
            changed = false;
            LevelRightOwner e = DomainUtil.LevelRightOwner;
            // lrm1 and lrm2 supply the old and new maximum energy and fighter level.
            LevelRightModel lrm1 = e.GetRightModel(oldLevel);
            LevelRightModel lrm2 = e.GetRightModel(newLevel);
            oldLevelLabel.SetLabelText("LV" + oldLevel);
            newLevelLabel.SetLabelText("LV" + newLevel);

            int ye = DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.ENERGY);
            newEnergyLabel.SetLabelText(ye.ToString());
            for (int i = oldLevel; i < newLevel; i++)
            {
                // Every iteration subtracts level i's grant. For example, going from level 3 to
                // level 5 subtracts level 3's and level 4's Energy.
                ye -= e.GetRightModel(i).Energy;
            }
            oldEnergyLabel.SetLabelText(ye.ToString());
            oldMaxEnergyLabel.SetLabelText(lrm1.MaxEnergy.ToString());
            newMaxEnergyLabel.SetLabelText(lrm2.MaxEnergy.ToString());
            oldFighterLevelLabel.SetLabelText(lrm1.FighterLevel.ToString());
            newFighterLevelLabel.SetLabelText(lrm2.FighterLevel.ToString());

            List<string> list = new List<string>();
            // Modules come from the levels after oldLevel up to newLevel. For example, going from
            // 3 to 5 gathers those of levels 4 and 5.
            for (int i = oldLevel + 1; i <= newLevel; i++)
            {
                List<string> tmpList = e.GetRightModel(i).OpenedModuleList;
                if (tmpList.Count > 0)
                {
                    list.AddRange(tmpList);
                }
            }

            if (list.Count > 0)
            {
                moduleItem.SetActive(true);

                // Every pooled icon is hidden first, so icons left over from a longer earlier list
                // do not stay visible.
                foreach (GameObject go in moduleIconList)
                {
                    go.SetActive(false);
                }

                int listCount = list.Count;
                int dataCount = moduleIconList.Count;
                for (int i = 0; i < listCount; i++)
                {

                    GameObject go;
                    if (i < dataCount)
                    {
                        go = moduleIconList[i];
                    }
                    else
                    {
                        // When the list is longer than the pool, a clone of the template is made
                        // and kept in the pool.
                        go = GameObject.Instantiate(moduleIcon) as GameObject;
                        moduleIconList.Add(go);
                    }
                    GodUnityUtil.AddChildAndReset(go, moduleTable);
                    go.SetActive(true);
                    // Sprite names come from the lowercased module name, so "Arena" becomes
                    // "ModuleIcon_arena".
                    go.GetComponent<UISprite>().spriteName = "ModuleIcon_" + list[i].ToLower();
                    go.GetComponent<UISprite>().MakePixelPerfect();
                }
                moduleTable.GetComponent<UITable>().Reposition();
            }
            else
            {
                moduleItem.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Only stores the levels; the labels and icons are built on the next Update.
    /// </summary>
    public void UpdateByData(int oldLevel, int newLevel)
    {
        this.oldLevel = oldLevel;
        this.newLevel = newLevel;
        changed = true;
    }

    public void SureBtnClickHandler()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, new RequestPopBoxCloseArgs(100));
    }
}
