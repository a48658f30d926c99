/*
 * Static helpers, callable as extension methods, that act on NGUI widgets and Unity GameObjects.
 * They set label text and styling, build NGUI color-tagged strings, raise tip boxes, reparent and
 * clone objects into UI layers, move objects along one axis in local or world space, and read or
 * set toggles, click handlers and item sprites. Most methods fetch the needed component with
 * GetComponent on each call and keep no state of their own, and the layer containers come from
 * God.UI. The reparenting helpers share one rule: after the parent is set, position and scale are
 * reset or copied, because Unity keeps the world transform when the parent changes.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using bralania.god.basal;
using bralania.god.package;

namespace bralania.god.common
{
    /// <summary>
    /// 界面与GameObject工具类，可作静态方法或扩展方法调用
    /// </summary>
    public static class GodUnityUtil
    {
        #region 文本

        /// <summary>
        /// 设置对象上UILabel的文本
        /// </summary>
        public static void SetLabelText(this GameObject go, string text)
        {
            // The object must carry a UILabel, since GetComponent returns null otherwise and this
            // assignment throws; the same precondition holds for every label overload below.
            go.GetComponent<UILabel>().text = text;
        }

        /// <summary>
        /// 设置文本与效果
        /// </summary>
        public static void SetLabelText(this GameObject go, string text, UILabel.Effect effect)
        {
            UILabel label = go.GetComponent<UILabel>();
            label.text = text;
            label.effectStyle = effect;
        }

        /// <summary>
        /// 设置文本与颜色
        /// </summary>
        public static void SetLabelText(this GameObject go, string text, GodColor color)
        {
            UILabel label = go.GetComponent<UILabel>();
            label.text = text;
            // GodColor values are turned into a Unity Color by GodColors.GetColor, while the
            // overloads taking a Color set it directly.
            label.color = GodColors.GetColor(color);
        }

        /// <summary>
        /// 设置文本、颜色与效果
        /// </summary>
        public static void SetLabelText(this GameObject go, string text, GodColor color, UILabel.Effect effect)
        {
            UILabel label = go.GetComponent<UILabel>();
            label.text = text;
            label.color = GodColors.GetColor(color);
            label.effectStyle = effect;
        }

        /// <summary>
        /// 设置文本、颜色、效果与效果颜色
        /// </summary>
        public static void SetLabelText(this GameObject go, string text, Color color, UILabel.Effect effect, GodColor effectColor)
        {
            UILabel label = go.GetComponent<UILabel>();
            label.text = text;
            label.color = color;
            label.effectStyle = effect;
            // Here the text color is a plain Color, and only the effect color (shadow or outline)
            // goes through GodColors.
            label.effectColor = GodColors.GetColor(effectColor);
        }

        /// <summary>
        /// 设置文本、颜色、效果、效果颜色与效果偏移
        /// </summary>
        public static void SetLabelText(this GameObject go, string text, Color color, UILabel.Effect effect, GodColor effectColor, float effectX, float effectY)
        {
            // Reuses the five-argument overload for text, colors and effect, then looks the label
            // up again only to set the effect offset, for example (1, -1).
            SetLabelText(go, text, color, effect, effectColor);
            go.GetComponent<UILabel>().effectDistance = new Vector2(effectX, effectY);
        }

        public static string GetLabelText(this GameObject go)
        {
            return go.GetComponent<UILabel>().text;
        }

        /// <summary>
        /// 给字符串加上NGUI颜色标记，如 GREEN 得到 "[00ff00]str[-]"
        /// </summary>
        public static string GetAndSetColorStr(this string str, GodColor color)
        {
            // The closing [-] tag pops back to the color in force before this segment, so tagged
            // pieces can be joined with untagged text.
            return "[" + GodColors.GetColorValueBy16(color) + "]" + str + "[-]";
        }

        /// <summary>
        /// 按正则表达式替换
        /// </summary>
        public static string ReplaceString(this string str, string pattern, string replacement)
        {
            // pattern is a .NET regular expression, so characters such as '.', '[' or '(' must be
            // escaped to match literally, and $1-style groups in replacement are expanded.
            return Regex.Replace(str, pattern, replacement);
        }

        /// <summary>
        /// 弹出文字提示
        /// </summary>
        public static void ShowLabelTip(string tip)
        {
            // Raises the main events' tip-box request with a null sender; the tip text travels
            // only in the TipBoxArgs.
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(null, TipBoxArgs.Create(tip));
        }

        /// <summary>
        /// 提示第一个超出叠加上限的物品
        /// </summary>
        public static void ShowGoodsUpperBoundTip(List<Award> awardList)
        {
            foreach (var award in awardList)
            {
                // Only goods and equipment are checked, with the award count cast to int, so other
                // award kinds never trigger the tip.
                if ((award.IsGoods || award.IsEquip) && DomainUtil.GoodsOwner.IsOverlap(award.ItemID, (int)award.Num))
                {
                    ShowLabelTip(award.Name + "数量已达上限");
                    // Stops at the first award over the limit, so at most one tip shows even when
                    // several awards overflow.
                    return;
                }
            }
        }

        #endregion

        #region 层级

        /// <summary>
        /// 界面默认容器
        /// </summary>
        public static GameObject GetDefaultUIContainer()
        {
            return God.UI.UIPanel;
        }

        /// <summary>
        /// 把child挂到parent下，保持其世界坐标
        /// </summary>
        public static void AddChild(this GameObject parent, GameObject child)
        {
            // Setting transform.parent makes Unity adjust local position, rotation and scale so
            // that the world values stay the same.
            child.transform.parent = parent.transform;
        }

        /// <summary>
        /// 把child挂到parent下并放到本地坐标pos
        /// </summary>
        public static void AddChild(this GameObject parent, GameObject child, Vector3 pos)
        {
            child.transform.parent = parent.transform;
            // localPosition is set after parenting, so pos is measured in the new parent's space.
            child.transform.localPosition = pos;
        }

        /// <summary>
        /// 把child挂到parent下（parent为空时挂到界面默认容器），并重置本地坐标与缩放
        /// </summary>
        public static void AddChildAndReset(this GameObject child, GameObject parent = null)
        {
            if (parent == null)
            {
                // A null parent falls back to God.UI.UIPanel.
                parent = GetDefaultUIContainer();
            }
            child.transform.parent = parent.transform;
            // Parenting kept the world transform, so the resets move the child to the parent's
            // origin at unit scale, which is where and how large the layer expects it.
            ResetPosition(child);
            ResetScale(child);
        }

        /// <summary>
        /// 挂到弹框层
        /// </summary>
        public static void AddBoxPanel(this GameObject go)
        {
            AddChildAndReset(go, God.UI.BoxPanel);
        }

        /// <summary>
        /// 复制prototype到parent下的本地坐标pos
        /// </summary>
        public static GameObject CloneTo(GameObject prototype, GameObject parent, Vector3 pos)
        {
            GameObject go = Object.Instantiate(prototype) as GameObject;
            AddChild(parent, go, pos);
            // Reparenting rescaled the copy to keep its world size, and copying the prototype's
            // local scale restores its size relative to the parent.
            go.transform.localScale = prototype.transform.localScale;
            return go;
        }

        public static GameObject CreateGameObject()
        {
            return new GameObject();
        }

        public static GameObject CreateGameObject(string name)
        {
            return new GameObject(name);
        }

        public static GameObject CreateGameObject<T1>(string name) where T1 : Component
        {
            GameObject go = new GameObject(name);
            go.AddComponent<T1>();
            return go;
        }

        public static GameObject CreateGameObject<T1, T2, T3>(string name) where T1 : Component where T2 : Component where T3 : Component
        {
            // Builds on the one-component overload, so T1 is added before T2 and T3.
            GameObject go = CreateGameObject<T1>(name);
            go.AddComponent<T2>();
            go.AddComponent<T3>();
            return go;
        }

        /// <summary>
        /// 复用列表中的对象显示count个：不足时由prefab复制到parent下补齐，多出的隐藏。
        /// list为null时新建。reposition为真时随后重排parent上的UIGrid或UITable。
        /// </summary>
        public static List<GameObject> GetShowGameObjectList(this GameObject prefab, int count, List<GameObject> list, GameObject parent, bool reposition = false)
        {
            // When list is null a new one is created, so callers must keep the returned list
            // because the argument itself is not updated.
            if (list == null) list = new List<GameObject>();
            for (int i = 0; i < count; i++)
            {
                if (i >= list.Count)
                {
                    // Only missing slots are created: with 3 pooled objects and count 5, two
                    // copies of prefab are added, reset under parent and appended.
                    GameObject go = Object.Instantiate(prefab) as GameObject;
                    AddChildAndReset(go, parent);
                    list.Add(go);
                }
                // Pooled objects are reactivated because an earlier call with a smaller count may
                // have hidden them.
                list[i].SetActive(true);
            }
            for (int i = count; i < list.Count; i++)
            {
                // Surplus objects are hidden, never destroyed, so the list never shrinks: count 2
                // on a list of 5 hides entries 2 to 4, and count 0 or less hides all of them.
                list[i].SetActive(false);
            }
            if (reposition)
            {
                // Runs after the active states are set. parent must not be null here, and if it
                // holds both a UIGrid and a UITable, both are repositioned.
                UIGrid grid = parent.GetComponent<UIGrid>();
                if (grid != null)
                {
                    grid.Reposition();
                }
                UITable table = parent.GetComponent<UITable>();
                if (table != null)
                {
                    table.Reposition();
                }
            }
            return list;
        }

        #endregion

        #region 坐标

        public static void ResetPosition(GameObject go)
        {
            go.transform.localPosition = Vector3.zero;
        }

        public static void ResetScale(GameObject go)
        {
            go.transform.localScale = Vector3.one;
        }

        public static void SetPositionX(this GameObject go, float x, Space space)
        {
            // Transform positions are struct copies, so one axis is changed by reading the whole
            // vector, editing one component and writing it back; Space.Self works on localPosition
            // and Space.World on the world position.
            Vector3 pos = GetPosition(go, space);
            pos.x = x;
            SetPosition(go, pos, space);
        }

        public static void SetPositionY(this GameObject go, float y, Space space)
        {
            Vector3 pos = GetPosition(go, space);
            pos.y = y;
            SetPosition(go, pos, space);
        }

        public static void SetPositionZ(this GameObject go, float z, Space space)
        {
            Vector3 pos = GetPosition(go, space);
            pos.z = z;
            SetPosition(go, pos, space);
        }

        /// <summary>
        /// 按offset平移（Self为本地坐标，World为世界坐标）
        /// </summary>
        public static void OffsetPosition(this GameObject go, Vector3 offset, Space space)
        {
            // Example: offset (0, 10, 0) in Space.Self moves the object 10 units up in its
            // parent's space.
            SetPosition(go, GetPosition(go, space) + offset, space);
        }

        private static Vector3 GetPosition(GameObject go, Space space)
        {
            // Any value other than Space.Self is treated as world space.
            return space == Space.Self ? go.transform.localPosition : go.transform.position;
        }

        private static void SetPosition(GameObject go, Vector3 pos, Space space)
        {
            if (space == Space.Self)
            {
                go.transform.localPosition = pos;
            }
            else
            {
                go.transform.position = pos;
            }
        }

        #endregion

        #region 控件

        public static UIToggle GetUIToggle(this GameObject go)
        {
            return go.GetComponent<UIToggle>();
        }

        /// <summary>
        /// 选中页签的序号，没有选中时为第一个
        /// </summary>
        public static int GetSelectTabIndex(List<GameObject> tabList)
        {
            // Every tab must carry a UIToggle, and the first tab whose toggle is on wins.
            for (int i = 0; i < tabList.Count; i++)
            {
                if (GetUIToggle(tabList[i]).value)
                {
                    return i;
                }
            }
            // Also 0 for an empty list, in which case the result is not a valid index.
            return 0;
        }

        public static void AddClickHanlder(this GameObject go, UIEventListener.VoidDelegate handler)
        {
            // Assigns onClick, so it replaces any handler set earlier instead of adding to it.
            UIEventListener.Get(go).onClick = handler;
        }

        /// <summary>
        /// 置灰用的颜色，不置灰时为白色（不改变原色）
        /// </summary>
        public static Color GetGreyColor(bool grey)
        {
            return grey ? GodColors.GetColor(GodColor.GREY) : Color.white;
        }

        /// <summary>
        /// 按品质设置物品底框，如 ORANGE 为 "equip_orange"
        /// </summary>
        public static void SetGoodsBg(GameObject bg, Quality quality)
        {
            // The sprite name is built from the lowercased enum name, so the atlas needs one
            // sprite for each Quality value that is shown.
            bg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(quality).ToLower();
        }

        public static void SetGoodsBg(GameObject bg, GoodsModel model)
        {
            SetGoodsBg(bg, model.GetQuality());
        }

        /// <summary>
        /// 碎片显示 "chip"，仙魄石显示 "soulStone"，其它物品不显示角标
        /// </summary>
        public static void SetChipOrSoulStone(GameObject icon, GoodsModel model)
        {
            GoodsType type = model.GetGoodsType();
            string spriteName = string.Empty;
            if (type == GoodsType.EQUIP_CHIP || type == GoodsType.SCROLL_CHIP || type == GoodsType.WARE_CHIP)
            {
                spriteName = "chip";
            }
            else if (type == GoodsType.SOUL_STONE)
            {
                spriteName = "soulStone";
            }
            // The sprite name is always assigned, so a reused icon loses an earlier mark when the
            // goods is neither a chip nor a soul stone.
            icon.GetComponent<UISprite>().spriteName = spriteName;
        }

        #endregion
    }
}
