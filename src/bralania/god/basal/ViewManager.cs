/*
 * Registry and coordinator for views keyed by string. OpenView and CloseView look the view up,
 * start a fiber running View.Open or View.Close, and return a CResult that succeeds when the fiber
 * finishes. Opened views are tracked per ViewType for HasOpened and IsBlocking. Panel-type views
 * form a stack: opening a new panel sleeps the current one and pushes it with its sleep data, and
 * closing the current panel pops and wakes the previous one. Tag sets keep the loading view open
 * and the main camera disabled while any tag remains.
 */
namespace bralania.god.basal
{
    using common;
    using core;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class ViewManager : AbstractElement
    {
        /// <summary>
        /// A panel put to sleep plus the data its sleep handlers returned, handed to WakeUp when it
        /// is restored.
        /// </summary>
        private class PanelRecord
        {

            public PanelRecord()
            {
            }

            public View Panel { get; set; }
            public object Data { get; set; }
        }

        /// <summary>
        /// Top of the panel stack; only this panel may be closed, and it is null once every panel
        /// has been closed.
        /// </summary>
        private View currPanel;

        private Dictionary<string, View> viewMap = new Dictionary<string, View>();
        /// <summary>
        /// Views grouped by type in registration order; filled by Register and emptied by Dispose.
        /// </summary>
        private Dictionary<ViewType, List<View>> viewMap_type = new Dictionary<ViewType, List<View>>();

        // 已打开的界面
        private Dictionary<ViewType, Dictionary<string, View>> openedViewMap = new Dictionary<ViewType, Dictionary<string, View>>();

        // Panel界面记录, 用于多个Panel界面的切换
        private LinkedList<PanelRecord> panelRecordQueue = new LinkedList<PanelRecord>();
        // Loading标记集合
        private HashSet<string> loadingTagSet = new HashSet<string>();

        /// <summary>
        /// Tags currently keeping the main camera disabled; the camera is re-enabled when the last
        /// one is removed.
        /// </summary>
        private HashSet<string> mainCameraTagSet = new HashSet<string>();

        public ViewManager()
        {
            
        }

        public void Register(View view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            // A second view with an already registered key is ignored, leaving the first in place;
            // a null key makes ContainsKey throw ArgumentNullException.
            if (!viewMap.ContainsKey(view.Key))
            {
                viewMap[view.Key] = view;

                if (viewMap_type.ContainsKey(view.Type))
                {
                    List<View> list = viewMap_type[view.Type];
                    list.Add(view);
                }
                else
                {
                    List<View> list = new List<View>();
                    list.Add(view);
                    viewMap_type [view.Type] = list;
                }
            }
        }

        public View CurrPanel
        {
            get
            {
                return currPanel;
            }
        }

        /// <summary>
        /// 打开一个View
        /// </summary>
        /// <param name="key">请使用ViewKeys里定义</param>
        /// <param name="param"></param>
        public CResult<View> OpenView(string key, object param = null)
        {
            View view = GetView(key);
            if (view == null)
            {
                // Unknown keys throw at once rather than yielding a failed result.
                throw new System.ArgumentException("指定的View不存在! key:" + key);
            }

            SimpleCResult<View> openResult = new SimpleCResult<View>(view);
            // The open runs as a fiber started here, so the returned result only succeeds after
            // the view finishes opening.
            God.RunFiber(DoOpenView(view, openResult, param), 0);

            return openResult;
        }

        public CResult<View> CloseView(string key)
        {
            View view = GetView(key);
            if (view == null)
            {
                throw new System.ArgumentException("指定的View不存在!");
            }
				
            SimpleCResult<View> closeResult = new SimpleCResult<View>(view);
            // Closing a panel other than CurrPanel throws inside the fiber before this result is
            // set.
            God.RunFiber(DoCloseView(view, closeResult), 0);

            return closeResult;
        }

        public CResult CloseAllPanels()
        {
            SimpleCResult closeResult = new SimpleCResult();
            God.RunFiber(DoCloseAllPanels(closeResult), 0);

            return closeResult;
        }

        private IEnumerator DoCloseAllPanels(SimpleCResult closeResult)
        {
            // Each pass closes the top panel, which makes the previous panel current again, so the
            // loop unwinds the whole stack; non-panel views stay open.
            while (this.currPanel != null)
            {
                yield return CloseView(this.currPanel.Key);
            }
            closeResult.SetSucceed();
        }

        private IEnumerator DoOpenView(View view, SimpleCResult<View> openResult, object param)
        {
            yield return view.Open(param);
            // The view is recorded as opened only after Open finishes, so HasOpened is false while
            // it is still loading; a view closed meanwhile is not recorded.
            if (IsOpened(view.Key))
            {
                AddOpened(view);
            }
            // 当对Panel类是打开时，需要将之前的Panel切换并放入Panel队列
            if (view.Type == ViewType.PANEL)
            {
                if (currPanel != null && currPanel != view)
                {
                    object data;
                    currPanel.Sleep(out data);
                    PanelRecord record = new PanelRecord();
                    record.Panel = currPanel;
                    record.Data = data;
                    panelRecordQueue.AddLast(record);
                }
                // Example: opening panel A then B sleeps A and pushes it, leaving B current;
                // closing B pops A and wakes it with its stored data.
                currPanel = view;
            }
            // Fired after the stack update, so handlers already see the new CurrPanel.
            God.Events.View.onOpened.Trigger(view, ViewEventArgs.Create(param));
            openResult.SetSucceed();
        }

        private IEnumerator DoCloseView(View view, SimpleCResult<View> closeResult)
        {
            if (view.Type == ViewType.PANEL)
            {
                if (view != currPanel)
                {
                    throw new System.ArgumentException("不能关闭当前以外的Panel");
                }
                // The panel leaves the opened map and currPanel before Close yields, so CurrPanel
                // is null during the close.
                RemoveOpened(view);
                currPanel = null;
                yield return view.Close();
                // 当关闭Panel时，移除当前Panel界面，并且之前的出现
                if (panelRecordQueue.Count > 0)
                {
                    PanelRecord record = panelRecordQueue.PopLast();
                    currPanel = record.Panel;
                    // 如果不是因为觉醒消失，则打开之
                    if (currPanel.State != View.ViewState.SLEEPPING)
                    {
                        yield return currPanel.Open(null);
                    }
                    // Fires onWakeUped with the data saved at sleep time, whether the panel was
                    // still sleeping or had to be reopened.
                    currPanel.WakeUp(record.Data);
                }
            }
            else
            {
                // A close during opening waits until the open has recorded the view.
                while (view.State == View.ViewState.OPENING)
                {
                    yield return null;
                }
                RemoveOpened(view);
                yield return view.Close();
            }
            closeResult.SetSucceed();
        }

        /// <summary>
        /// 判断是否有已打开的界面
        /// </summary>
        public bool HasOpened(ViewType type)
        {
            // A type entry is removed when its last view closes, so presence means at least one
            // view of that type is open.
            return openedViewMap.ContainsKey(type);
        }

        /// <summary>
        /// 判断是否有已打开的界面
        /// </summary>
        public bool HasOpened()
        {
            return openedViewMap.Count > 0;
        }

        /// <summary>
        /// 界面的状态是否非关闭也非正在关闭，即认为界面是已打开
        /// </summary>
        public bool IsOpened(string viewKey)
        {
            View view = GetView(viewKey);
            // OPENING and SLEEPPING count as opened; an unregistered key makes GetView return null
            // and this line throw NullReferenceException.
            if (view.State != View.ViewState.CLOSED && view.State != View.ViewState.CLOSING)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断界面是否有阻碍引导的界面
        /// </summary>
        public bool IsBlocking()
        {
            // True when any open view's type is blocking, i.e. any type but TOOLTIP or BASE.
            foreach (ViewType viewType in Enums.GetValues<ViewType>())
            {
                if (viewType.IsBlocking() && openedViewMap.ContainsKey(viewType))
                {
                    return true;
                }
            }
            return false;
        }

        public View GetView(string key)
        {
            View view;
            if (viewMap.TryGetValue(key, out view))
            {
                return view;
            }
            else
            {
                return null;
            }
        }
        public bool HasView(string key)
        {
            return viewMap.ContainsKey(key);
        }

        public void ShowLoading(string tag)
        {
            // Only the first tag opens the wait view; later tags just join the set.
            if (loadingTagSet.Count == 0)
            {
                OpenView(ViewKeys.WAIT_LOADING_VIEW);
            }
            loadingTagSet.Add(tag);

            
        }

        public void HideLoading(string tag)
        {
            // The view closes when the last tag is removed; a tag shown twice counts once, so one
            // HideLoading clears it.
            loadingTagSet.Remove(tag);
            if (loadingTagSet.Count == 0)
            {
                CloseView(ViewKeys.WAIT_LOADING_VIEW);
            }
        }

        public void OpenMainCamera(string tag)
        {
            // Example: CloseMainCamera("a"), CloseMainCamera("b"), then OpenMainCamera("a") keeps
            // the camera disabled until OpenMainCamera("b").
            mainCameraTagSet.Remove (tag);
            if (mainCameraTagSet.Count == 0)
            {
                God.MainCamera.enabled = true;
            }
        }

        public void CloseMainCamera(string tag)
        {
            if (mainCameraTagSet.Count == 0)
            {
                God.MainCamera.enabled = false;
            }
            mainCameraTagSet.Add(tag);


        }

        public View this[string key]
        {
            get
            {
                return GetView(key);
            }
        }

        private void AddOpened(View view)
        {
            Dictionary<string, View> dict;
            if (openedViewMap.ContainsKey(view.Type))
            {
                dict = openedViewMap[view.Type];
            }
            else
            {
                dict = new Dictionary<string, View>();
                openedViewMap[view.Type] = dict;
            }
            // Writing by key keeps one entry per view even if it is added twice.
            dict[view.Key] = view;
        }

        private void RemoveOpened(View view)
        {
            if (openedViewMap.ContainsKey(view.Type))
            {
                Dictionary<string, View> dict = openedViewMap[view.Type];
                dict.Remove(view.Key);
                // Empty per-type dictionaries are dropped so HasOpened(type) and IsBlocking
                // reflect only open views.
                if (dict.Count == 0)
                {
                    openedViewMap.Remove(view.Type);
                }
            }
        }

        public override void Dispose()
        {
            // Clears registrations and the panel stack but not the opened map or the tag sets.
            base.Dispose();
            viewMap.Clear();
            viewMap_type.Clear();
            panelRecordQueue.Clear();
            currPanel = null;
        }
    }
}
