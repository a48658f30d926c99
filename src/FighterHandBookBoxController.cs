/*
 * Fills a fighter handbook panel with a description, a grid of skill entries and a grid of ways to
 * obtain the fighter, then sizes the path area to fit. UpdateByData takes the skills from the
 * player's own fighter when one with the model's item ID is owned, and otherwise from the model's
 * skill info list. The path entries come from the goods of the model's first recruit cost. Item
 * GameObjects are pooled in three lists: entries are hidden, refilled by index and instantiated
 * only when a pool is too short, so each call reuses what earlier calls created.
 */
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.package;
using bralania.god.skill;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FighterHandBookBoxController : MonoBehaviour
{
    public UIScrollView scrollView;
    public UITable table;
    public GameObject introduceLabel;
    public UIGrid skillGrid;
    public GameObject skillInfoItem;
    public UIWidget pathContainer;
    public UISprite pathBg;
    public UIGrid pathGrid;
    public GameObject pathItem;

    private List<GameObject> skillInfoItemList = new List<GameObject>();
    private List<GameObject> pathItemList = new List<GameObject>();
    private List<GameObject> gainWayItemList = new List<GameObject>();

    private void OnEnable()
    {
        // Each time the panel is shown the scroll view goes back to its start, so the scroll
        // offset of a previously shown fighter is not kept.
        scrollView.ResetPosition();
    }

    public void UpdateByData(FighterModel model)
    {
        GodUnityUtil.SetLabelText(introduceLabel, model.Desc, UILabel.Effect.Shadow);

        int showCount;
        int skillItemCount;
        // All pooled skill items are hidden first, so a fighter with fewer skills than the
        // previous one leaves no stale entries visible.
        for (int i = 0; i < skillInfoItemList.Count; i++)
        {
            skillInfoItemList[i].SetActive(false);
        }
        if (DomainUtil.FighterOwner.HasFighter(model.ItemID)) {
            Fighter fighter  = DomainUtil.FighterOwner.GetFighter(model.ItemID);
            showCount = fighter.SkillList.Count;
            skillItemCount = skillInfoItemList.Count;
            for (int i = 0; i < showCount; i++)
            {
                SimpleSkill skill = fighter.SkillList[i];
                // Skipped entries keep their index. Item i stays at slot i, and the pooled item in
                // the gap stays hidden.
                if (!skill.Showed)
                {
                    continue;
                }
                GameObject item;
                if (i < skillItemCount)
                {
                    // Skill items were all deactivated above. Only the ones reused here become
                    // visible again.
                    item = skillInfoItemList[i];
                }
                else {
                    item = GameObject.Instantiate(skillInfoItem) as GameObject;
                    skillInfoItemList.Add(item);
                    skillGrid.AddChild(item.transform);
                    item.transform.localScale = Vector3.one;
                }

                item.SetActive(true);
                item.GetComponent<SkillInfoItemController>().UpdateByData(skill);
            }
        }
        else {
            // The fighter is not owned, so skills come from the model's static info list. Only
            // entries whose skill category is SKILL are shown; other entries are skipped but keep
            // their index.
            showCount = model.GetSkillInfoList().Count;
            skillItemCount = skillInfoItemList.Count;
            for (int i = 0; i < showCount; i++)
            {
                FighterSkillInfo skillInfo = model.GetSkillInfoList()[i];
                if (skillInfo.GetSkillModel().Category == SkillCategory.SKILL) {
                    GameObject item;
                    if (i < skillItemCount)
                    {
                        item = skillInfoItemList[i];
                    }
                    else
                    {
                        item = GameObject.Instantiate(skillInfoItem) as GameObject;
                        skillInfoItemList.Add(item);
                        skillGrid.AddChild(item.transform);
                        item.transform.localScale = Vector3.one;
                    }

                    item.SetActive(true);
                    item.GetComponent<SkillInfoItemController>().UpdateByData(skillInfo);
                }
            }
        }
        skillGrid.Reposition();

        // Campaign levels are filled first, then gain ways. The showCount and skillItemCount
        // variables are reused here for the path pools.
        GoodsModel goods = model.GetFirstRecruitGoodsCost().GetItemModel<GoodsModel>();
        showCount = goods.GetCampaignLevelsList().Count;
        skillItemCount = pathItemList.Count;
        // Every pooled path item is detached from the grid and hidden, and each one that is used
        // is attached again in fill order, so campaign levels come before gain ways in the grid.
        for (int i = 0; i < skillItemCount; i++)
        {
            pathGrid.RemoveChild(pathItemList[i].transform);
            pathItemList[i].SetActive(false);
        }
        for (int i = 0; i < showCount; i++)
        {
            CampaignLevelsModel cModel = goods.GetCampaignLevelsList()[i];
            GameObject item;
            if (i < skillItemCount)
            {
                item = pathItemList[i];
            }
            else
            {
                item = GameObject.Instantiate(pathItem) as GameObject;
                pathItemList.Add(item);
            }

            item.SetActive(true);
            Transform t = item.transform;
            pathGrid.AddChild(t);
            t.localScale = Vector3.one;
            item.GetComponent<PathItemController>().UpdateByData(cModel);
        }

        // With no gain way list, all gain way items are only detached and hidden.
        if (goods.GainWayList != null)
        {
            showCount = goods.GainWayList.Count;
            skillItemCount = gainWayItemList.Count;
            for (int i = 0; i < skillItemCount; i++)
            {
                pathGrid.RemoveChild(gainWayItemList[i].transform);
                gainWayItemList[i].SetActive(false);
            }
            for (int i = 0; i < showCount; i++)
            {
                GainWay way = goods.GainWayList[i];
                GameObject item;
                if (i < skillItemCount)
                {
                    item = gainWayItemList[i];
                }
                else
                {
                    item = GameObject.Instantiate(pathItem) as GameObject;
                    gainWayItemList.Add(item);
                }

                item.SetActive(true);
                Transform t = item.transform;
                pathGrid.AddChild(t);
                t.localScale = Vector3.one;
                item.GetComponent<PathItemController>().UpdateByData(way);
            }
        }
        else
        {
            for (int i = 0; i < gainWayItemList.Count; i++)
            {
                pathGrid.RemoveChild(gainWayItemList[i].transform);
                gainWayItemList[i].SetActive(false);
            }
        }
        
        pathGrid.Reposition();
        int height;
        // Path entries sit two to a row, so the row count is the entry count halved and rounded
        // up. For example, 5 entries give 2 + 1 = 3 rows and a height of 3 * 160 + 20 = 500, and
        // both the container and the background take that height.
        int shownPathCount = goods.GetCampaignLevelsList().Count + (goods.GainWayList != null ? goods.GainWayList.Count : 0);
        int lineCount = shownPathCount / 2;
        if (shownPathCount % 2 == 1) {
            lineCount++;
        }
        height = lineCount * 160 + 20;
        pathContainer.height = height;
        pathBg.height = height;
        Vector3 localPos = pathGrid.transform.localPosition;
        // The grid's y becomes half of the new height less one cell height, e.g. (500 -
        // cellHeight) / 2 for the five entries above.
        localPos.y = (height - pathGrid.cellHeight)/2;
        pathGrid.transform.localPosition = localPos;
    }
}
