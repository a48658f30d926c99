/*
 * A view's lifecycle as a state machine over CLOSED, OPENING, OPENED, SLEEPPING and CLOSING. Open
 * and Close are coroutines that first wait out a transition in progress, load the root through the
 * ViewRootLoader on first open, then only toggle its active flag, firing God.Events.View events at
 * each step. Sleep and WakeUp hide and re-show an opened root while passing data through event
 * args. UpdatePanelDepth renumbers the root's UIPanels from a per-ViewType counter shared by all
 * views.
 */
namespace bralania.god.basal
{
    using common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class View
    {
        // 状态
        public enum ViewState
        {
            OPENING, OPENED, SLEEPPING, CLOSING, CLOSED
        };

        private ViewType type;
        private string key;
        // 当前状态
        private ViewState state = ViewState.CLOSED;
        // view内自定义的属性
        private Dictionary<string, object> attributeMap = new Dictionary<string, object>();
        // View根节点的加载
        private ViewRootLoader viewRootLoader;
        // View根节点
        private GameObject viewRoot;
        /// <summary>
        /// Kept so onViewRootLoaded, fired after the load finishes, carries the same parameter as
        /// onOpen.
        /// </summary>
        private object openParam;

        public View(string key, ViewRootLoader rootProxy) : this(key, rootProxy, ViewType.PANEL)
        {
        }

        public View(string key, ViewRootLoader rootProxy, ViewType type)
        {
            this.type = type;
            viewRootLoader = rootProxy;
            this.key = key;
        }

        public ViewType Type
        {
            get
            {
                return type;
            }
        }

        public string Key
        {
            get
            {
                return key;
            }
        }

        public ViewState State
        {
            get
            {
                return state;
            }
        }

        public GameObject ViewRoot
        {
            get
            {
                return viewRoot;
            }
        }

        // 打开View
        public IEnumerator Open(object param)
        {
            // A close in progress is waited out so the state checks below see its final CLOSED
            // value.
            while (state == ViewState.CLOSING)
            {
                yield return null;
            }

            if (state == ViewState.CLOSED)
            {
                // OPENING is set before any yield so a concurrent Open or Close on this view sees
                // the load in progress.
                state = ViewState.OPENING;

                God.Events.View.onOpen.Trigger(this, ViewEventArgs.Create(param));

                this.openParam = param;

                if (viewRoot == null)
                {
                    // The root is loaded only once; later opens reuse it and just reactivate it.
                    CResult<GameObject> loadResult = viewRootLoader.Load();
                    yield return loadResult;

                    viewRoot = loadResult.Result;

                    // Panels get a shared background parent unless the "NO_BG" attribute is true;
                    // a non-bool value stored under that key makes GetAttr throw.
                    if (type == ViewType.PANEL && !this.GetAttr("NO_BG", false))
                    {
                        var bg = PanelViewBgController.CreateBg();
                        bg.AddChildAndReset(viewRoot);
                    }

                    God.Events.View.onViewRootLoaded.Trigger(this, ViewEventArgs.Create(this.openParam));
                    state = ViewState.OPENED;
                }
                else
                {
                    viewRoot.SetActive(true);
                    state = ViewState.OPENED;
                }
                UpdatePanelDepth();
            }
            else if (state == ViewState.OPENING)
            {
                // A second Open during loading only waits for the first to finish; it neither
                // fires onOpen again nor renumbers depths.
                while (state == ViewState.OPENING)
                {
                    yield return null;
                }
            }
            else if (state == ViewState.OPENED)
            {
                // Reopening an opened view renumbers its panels, placing them above those of its
                // type numbered earlier.
                UpdatePanelDepth();
            }
            else if (state == ViewState.SLEEPPING)
            {
                // A sleeping view is reset to CLOSED and opened afresh, so onOpen fires again
                // while the kept root is only reactivated.
                state = ViewState.CLOSED;
                yield return Open(param);
            }
        }

        // 关闭View
        public IEnumerator Close()
        {
            // Waits for an open in progress so a close issued right after Open still takes effect.
            while (state == ViewState.OPENING)
            {
                yield return null;
            }

            if (state == ViewState.OPENED)
            {
                state = ViewState.CLOSING;

                God.Events.View.onClose.Trigger(this, ViewEventArgs.Create(null));
                if (viewRoot != null)
                {
                    viewRoot.SetActive(false);
                }
                // CLOSING lasts only across the synchronous onClose handlers, since nothing yields
                // before CLOSED.
                state = ViewState.CLOSED;
                
                God.Events.View.onClosed.Trigger(this, ViewEventArgs.Create(null));
            }
            else
            {
                // In CLOSED or SLEEPPING nothing is closed; a sleeping view stays sleeping.
                while (state == ViewState.CLOSING)
                {
                    yield return null;
                }
            }
        }

        /// <summary>
        /// Only an OPENED view can sleep; onSleep handlers may store data in the args, which comes
        /// back through data. Otherwise returns false with data null.
        /// </summary>
        public bool Sleep(out object data)
        {
            if (state == ViewState.OPENED)
            {
                ViewSleepArgs sleepArgs = ViewSleepArgs.Create();
                God.Events.View.onSleep.Trigger(this, sleepArgs);
                viewRoot.SetActive(false);
                state = ViewState.SLEEPPING;
                data = sleepArgs.GetData();

                God.Events.View.onSleeped.Trigger(this, null);

                return true;
            }
            else
            {
                data = null;
                return false;
            }
        }

        public void WakeUp(object data)
        {
            if (state == ViewState.SLEEPPING)
            {
                viewRoot.SetActive(true);
                state = ViewState.OPENED;
                God.Events.View.onWakeUped.Trigger(this, ViewWakeUpedArgs.Create(data));
            }
            else if (state == ViewState.OPENED)
            {
                // 觉醒一个已激活的，就只有派发觉醒消息了
                God.Events.View.onWakeUped.Trigger(this, ViewWakeUpedArgs.Create(data));
            }
        }

        public T GetAttr<T>(string key, T defValue)
        {
            object obj;
            // A missing key returns defValue; a stored value of another type throws
            // InvalidCastException.
            if (attributeMap.TryGetValue(key, out obj))
            {
                return (T) obj;
            }
            else
            {
                return defValue;
            }
        }

        /// <summary>
        /// Returns this so calls can be chained, e.g. SetAttr("NO_BG", true) on a new view.
        /// </summary>
        public View SetAttr(string key, object value)
        {
            attributeMap[key] = value;
            return this;
        }

        /// <summary>
        /// Shared by all View instances, so each ViewType has one depth counter that keeps growing
        /// across opens.
        /// </summary>
        private static Dictionary<ViewType, int> depthOffsetMap = new Dictionary<ViewType, int>();

        public void UpdatePanelDepth()
        {
            if (viewRoot != null)
            {
                UIPanel[] panels = viewRoot.GetComponentsInChildren<UIPanel>(true);
                if (panels != null && panels.Length > 0)
                {
                    // Sorting by current depth keeps the panels' relative order before they get
                    // consecutive depths from the type's offset.
                    Array.Sort(panels, PanelComparator);
                    int cnt = NextDepthOffset(panels.Length);
                    foreach (var panel in panels)
                    {
                        panel.depth = cnt++;
                    }
                }
            }
        }

        /// <summary>
        /// 获取下一个depth的偏移量, 返回前会做偏移
        /// </summary>
        private int NextDepthOffset(int count)
        {
            // The first call for a type seeds its counter with the enum's integer value.
            int depthOffset;
            if (depthOffsetMap.ContainsKey(Type))
            {
                depthOffset = depthOffsetMap[Type];
            }
            else
            {
                depthOffset = (int) this.Type;
                depthOffsetMap[Type] = depthOffset;
            }
            // Example: for a type whose integer value is 100 and 3 panels, this returns 100 and
            // stores 100 + 3 + 10 = 113, where the next view of that type starts.
            depthOffsetMap[Type] = depthOffset + count + 1 * 10 ;
            return depthOffset;
        }

        private int PanelComparator(UIPanel a, UIPanel b)
        {
            return a.depth - b.depth;
        }

    }
}
