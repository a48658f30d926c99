/*
 * Builds a UnionActivityItemController by hand on an inactive object, clicks its description
 * button, and checks the pop box that the main events report after a few frames.
 */
using System.Collections.Generic;
using bralania.god.union;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// An activity item's DescBtn loads its explanation (data/.../UnionActivity/UnionActivityExplainPanel.json)
    /// into the pop box, showing the rules of the item's type.
    /// </summary>
    public class UnionActivityTests
    {
        [Fact]
        public void TheWarItemsDescBtnPopsTheWarRules()
        {
            GodSetup.InitOnData(new Dictionary<string, string>());
            GameObject box = null;
            God.Context.GetMainEvents().onRequestPopBoxOpen.Add(info => box = info.Args.Box);
            GameObject root = new GameObject("WarItem");
            // The root stays inactive while the fields are assigned, so the controller's
            // activation code only runs at SetActive(true), once every field is set.
            root.SetActive(false);
            UnionActivityItemController item = root.AddComponent<UnionActivityItemController>();
            item.type = UnionActivityType.UNION_WAR;
            item.desc = new GameObject("Desc");
            item.desc.AddComponent<UILabel>();
            item.descBtn = new GameObject("DescBtn");
            item.openBtn = new GameObject("OpenBtn");
            item.openFormationBtn = new GameObject("OpenFormationBtn");
            root.SetActive(true);

            Assert.True(UICamera.Click(item.descBtn));
            // Four 0.1 s ticks let the explanation panel load into the box before the asserts.
            for (int frame = 0; frame < 4; frame++)
            {
                EngineLoop.Tick(0.1f);
            }

            // For a UNION_WAR item, the feast panel stays hidden and the war panel's label holds
            // the rules text.
            Assert.False(box.transform.Find("FeastPanel").gameObject.activeSelf);
            Assert.StartsWith("1、开启时间：每周二、五18:00", box.transform.Find("WarPanel/Scroll/ExplainLabel").GetComponent<UILabel>().text);
        }
    }
}
