/*
 * Shows a fighter's skills in four slots along with the player's skill point count. Update redraws
 * the point label every frame, showing a recovery countdown while the points are below max, and
 * shows the add button only when no points remain. The skill slots are rebuilt only after
 * UpdateByData or a resource change event sets the changed flag.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
using bralania.god.basal;
using bralania.god.skill;
using bralania.god.fighter;
using bralania.god.common;
using bralania.god.package;
using bralania.god.main;

public class SkillContainerController : MonoBehaviour
{
    public GameObject addBtn;
    public GameObject skillPointLabel;
    public GameObject skillGrid;
    public GameObject skillItem;
    private List<GameObject> SkillItemList;
    private Fighter fighter;
    private bool changed;

    /// <summary>
    /// The template item becomes slot 0, and three clones make four slots in total.
    /// </summary>
    void Start()
    {
        UIGrid grid = skillGrid.GetComponent<UIGrid>();
        SkillItemList = new List<GameObject>();
        SkillItemList.Add(skillItem);

        for (int i = 0; i < 3; i++)
        {
            GameObject item = Object.Instantiate(skillItem) as GameObject;
            Transform t = item.transform;
            grid.AddChild(t);
            t.localScale = Vector3.one;
            SkillItemList.Add(item);
        }

        grid.Reposition();
    }

    void OnEnable()
    {
        God.Context.GetMainEvents().onResourceChanged.Add(ResourceChangedHandler);
    }

    void OnDisable()
    {
        God.Context.GetMainEvents().onResourceChanged.Remove(ResourceChangedHandler);
    }

    /// <summary>
    /// The label is rebuilt every frame, so the countdown stays current without an event.
    /// </summary>
    void Update()
    {
        if (fighter != null)
        {
            Resource res = God.GetDomain<ResourceOwner>().GetResourceByType(ResourcesType.SKILL_POINT);
            string text = "技能点数：" + res.Number + "/" + res.MaxNumber;
            text = text.GetAndSetColorStr(GodColor.GREEN);

            if (res.Number < res.MaxNumber)
            {
                text += "  (" + res.GetRecoverTime().GetTimeTextByFormat_2() + ")";
            }

            GodUnityUtil.SetLabelText(skillPointLabel, text, UILabel.Effect.Shadow);
            // The buy button appears only when points are zero or fewer.
            addBtn.SetActive(res.Number <= 0);
        }

        if (changed && fighter != null)
        {
            changed = false;
            List<SimpleSkill> list = fighter.SkillList;
            SimpleSkill skill;
            int sum = 0;

            for (int i = 0; i < list.Count; i++)
            {
                skill = list[i];

                // Hidden skills are skipped, and shown ones fill slots in order; slots left
                // after them are hidden.
                if (skill.Showed)
                {
                    SkillItemList[sum].SetActive(true);
                    SkillItemList[sum].GetComponent<SkillItemController>().UpdateByData(skill);
                    sum++;
                }
            }

            // Hides any slot past the last shown skill; for example, three shown skills leave slot
            // 3 hidden.
            for (int j = sum; j < SkillItemList.Count; j++)
            {
                SkillItemList[j].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Null input is ignored and keeps the previous fighter.
    /// </summary>
    public void UpdateByData(Fighter fighter)
    {
        if (fighter != null)
        {
            this.fighter = fighter;
            this.changed = true;
        }
    }

    public void AddSkillPointBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // Opens the buy box for skill points; the resource change event that follows marks the
        // list for a redraw.
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.SKILL_POINT);
    }

    private void ResourceChangedHandler(EventInfo<ResourceChangedArgs, object> info)
    {
        changed = true;
    }
}
