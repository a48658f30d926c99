/*
 * Spawns drop boxes for a list of awards, one for each unit of an award's Num, with one box per
 * frame in a fiber. GenerateBoxes returns its CResult at once, and the fiber marks it succeeded
 * after the last box has been made.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.battle;

public class DropAwardBoxContainerController : MonoBehaviour
{
    public GameObject dropAwardBoxPrototype;

    public CResult GenerateBoxes(Vector3 origin, IList<Award> awardList)
    {
        var result = new SimpleCResult(this);
        God.RunFiber(DoGenerateBoxes(origin, awardList, result));
        return result;
    }

    IEnumerator DoGenerateBoxes(Vector3 origin, IList<Award> awardList, SimpleCResult result)
    {
        foreach (Award award in awardList)
        {
            for (int j = 0; j < award.Num; j++)
            {
                // The x offset is random in [-1, 2). Each copy is pushed back in z by j/100, so
                // the third copy of an award sits at z - 0.02. An award with Num 0 makes no box.
                float r = UnityEngine.Random.Range(-1.0f, 2.0f);
                Vector3 pos = new Vector3(origin.x + r, origin.y, origin.z - j / 100.0f);
                // 生成盒子，并初始化盒子里的物品
                GameObject box = GodUnityUtil.CloneTo(dropAwardBoxPrototype, this.gameObject, pos);
                DropAwardBoxController ctrl = box.GetComponent<DropAwardBoxController>();
                ctrl.award = award;
                box.SetActive(true);
                yield return null;
            }
        } 
        result.SetSucceed();
    }
}
