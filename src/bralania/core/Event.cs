/*
 * Provides named events whose handler lists can be changed while they are being triggered. Every
 * Event registers itself with EventKeeper when built, and EventKeeper.DisposeAll disposes all of
 * them. Trigger marks the list as locked while it loops over it. Add, Remove and RemoveAll then
 * call UnlockHandlers, which copies the list, so the running loop keeps its original list. When
 * the outermost Trigger finishes and the list has been replaced, it clears the old one. Handlers
 * receive one EventInfo holding the sender, the event and the args.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace bralania.core
{
    /// <summary>
    /// 事件保持器 事件在此保持引用
    /// </summary>
    public static class EventKeeper
    {
        /// <summary>
        /// 事件保持器
        /// </summary>
        private static List<IDisposable> eventList = new List<IDisposable>();

        /// <summary>
        /// note: Only Event can using this method
        /// </summary>
        internal static void Add(IDisposable e)
        {
            // Only the Event constructor calls this. Entries are never removed, DisposeAll
            // included, so every event stays referenced.
            eventList.Add(e);
        }

        /// <summary>
        /// 清楚所有事件
        /// </summary>
        public static void DisposeAll()
        {
            // Calling this again disposes each event again; Event.Dispose does nothing once its
            // handlers are null.
            foreach (IDisposable e in eventList)
            {
                e.Dispose();
            }
        }
    }

    /// <summary>
    /// Event 的泛型参数声明版本
    /// 
    /// 参考OpenFL
    /// </summary>
    /// <typeparam name="TArgs">the event args data</typeparam>
    /// <typeparam name="TSender">event sender type</typeparam>
    public class Event<TArgs, TSender> : IDisposable
    {
        private List<Action<EventInfo<TArgs, TSender>>> handlers;
        /// <summary>
        /// True while a Trigger loop is reading the current list; any change made during that time
        /// must work on a copy.
        /// </summary>
        private volatile bool handlersLocked = false;
        private string type;

        public Event(string type)
        {
            this.type = type;
            EventKeeper.Add(this);
        }

        /// <summary>
        /// 增加事件监听
        /// </summary>
        /// <param name="handler"></param>
        public void Add(Action<EventInfo<TArgs, TSender>> handler)
        {
            // 首次创建链表
            if (handlers == null)
            {
                handlers = new List<Action<EventInfo<TArgs, TSender>>>();
            }
            // 判断是否需要克隆链表
            else UnlockHandlers();

            // Duplicates are allowed: a handler added twice runs twice, and Remove takes out only
            // one occurrence.
            handlers.Add(handler);
        }

        /// <summary>
        /// 移除事件监听
        /// </summary>
        /// <param name="handler"></param>
        /// <returns>移除是否成功</returns>
        public bool Remove(Action<EventInfo<TArgs, TSender>> handler)
        {
            // 未初始化链表
            if (handlers == null)
            {
                return false;
            }
            // 判断是否需要克隆链表
            UnlockHandlers();

            return handlers.Remove(handler);
        }

        /// <summary>
        /// 清空所有监听
        /// </summary>
        public void RemoveAll()
        {
            if (handlers == null || handlers.Count == 0)
            {
                return;
            }
            // 判断是否需要克隆链表
            UnlockHandlers();
            // During a trigger this clears the fresh copy, so the running loop still calls every
            // handler it started with.
            handlers.Clear();
        }

        /// <summary>
        /// 查询是否剧包含指定的监听
        /// </summary>
        /// <param name="handler"></param>
        /// <returns>包含返回true</returns>
        public bool Contains(Action<EventInfo<TArgs, TSender>> handler)
        {
            return handlers == null ? false : handlers.Contains(handler);
        }

        public int Count { get { return handlers == null ? 0 : handlers.Count; } }

        /// <summary>
        /// 事件类型
        /// </summary>
        public string Type { get { return this.type; } }

        /// <summary>
        /// 事件监听是否为空
        /// </summary>
        /// <returns>空返回true</returns>
        public bool IsEmpty()
        {
            return handlers == null || handlers.Count == 0;
        }

        /// <summary>
        /// 触发事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="args">事件Args</param>
        public void Trigger(TSender sender, [Optional]TArgs args)
        {
            // Saving the old state supports a handler calling Trigger again: the inner call puts
            // the lock back to true, which keeps the outer loop's list protected.
            bool wasLocked = handlersLocked;
            handlersLocked = true;

            // The local reference keeps the loop on this list even if a handler causes handlers to
            // be replaced.
            List<Action<EventInfo<TArgs, TSender>>> list = this.handlers;

            if (list != null && list.Count > 0)
            {
                // One EventInfo is shared by all handlers in this call.
                EventInfo<TArgs, TSender> info = new EventInfo<TArgs, TSender>(sender, this, args);
                
                foreach (Action<EventInfo<TArgs, TSender>> h in list)
                {
                    h(info);
                }

                // Example: a handler removes itself, so Remove copies the list and changes the
                // copy, and this loop still finishes on the old list. Only the outermost call,
                // when the list was swapped, clears that old list.
                if (!wasLocked && list != this.handlers)
                {
                    list.Clear();
                }
            }

            handlersLocked = wasLocked;
        }

        /// <summary>
        /// 释放事件, 清空所有事件监听
        /// </summary>
        public void Dispose()
        {
            if (handlers != null)
            {
                // Mid-trigger the list is left intact so the running loop does not fail; that
                // Trigger clears it afterwards, because it no longer matches the null field.
                if (!handlersLocked)
                {
                    handlers.Clear();
                }
                handlers = null;
            }
        }

        /// <summary>
        /// 复制一个新事件链表
        /// </summary>
        private void UnlockHandlers()
        {
            if (handlersLocked)
            {
                List<Action<EventInfo<TArgs, TSender>>> newHandlers = new List<Action<EventInfo<TArgs, TSender>>>(this.handlers);
                this.handlers = newHandlers;
                // After the copy, later changes edit the new list directly until the next Trigger
                // locks it.
                this.handlersLocked = false;
            }
        }
    }

    /// <summary>
    /// 如果您不需要指定事件发送者
    /// </summary>
    /// <typeparam name="TArgs"></typeparam>
    public class Event<TArgs> : Event<TArgs, object>
    {
        public Event(string type) : base(type) { }
    }

    /// <summary>
    /// Shorthand for events with EventArgs data and an untyped sender.
    /// </summary>
    public class Event : Event<EventArgs, object>
    {
        public Event(string type) : base(type) { }
    }

    /// <summary>
    /// 事件信息
    /// </summary>
    /// <typeparam name="TArgs"></typeparam>
    /// <typeparam name="TSender"></typeparam>
    public class EventInfo<TArgs, TSender> : IDisposable
    {
        public EventInfo(TSender sender, Event<TArgs, TSender> evt, TArgs args)
        {
            this.Sender = sender;
            this.Event = evt;
            this.Args = args;
        }

        /// <summary>
        /// 事件发送者, 这里也可以是 null, 如果事件源是非对象
        /// </summary>
        public TSender Sender { get; private set; }
        /// <summary>
        /// 事件对象
        /// </summary>
        public Event<TArgs, TSender> Event { get; private set; }
        /// <summary>
        /// 事件 参数
        /// </summary>
        public TArgs Args { get; private set; }

        /// <summary>
        /// 获取特定类型的自定义参数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetArgs<T>() where T : class { return Args as T; }

        /// <summary>
        /// 清除事件参数
        /// </summary>
        public void Dispose()
        {
            // Trigger never calls this, so a handler that keeps the info keeps its references
            // until it is disposed.
            this.Sender = default(TSender);
            this.Event = null;
            this.Args = default(TArgs);
        }

    }

}
