/*
 * Each fiber wraps an iterator: the static For* factories choose a subclass that supplies it, and
 * MoveNext and Current forward to that iterator. Alongside it, a fiber carries three pieces of
 * state for its driver: the fiber waiting on it, the IDs of the child fibers started through a
 * FiberManager, and one pending return value. The Join methods act only through those IDs and the
 * manager, so pausing, resuming or stopping the parent reaches each joined child.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace bralania.god.basal
{
    /// <summary>
    /// 协程对象,由FiberDriver驱动.
    /// 子类只需提供迭代器(Enumerator),每次MoveNext与Current都会重新读取它.
    /// NextFiber为等待此Fiber结束的上级Fiber.
    /// Join为此Fiber运行时并行加入的子协程,全部结束后此Fiber才算结束.
    /// FiberReturn设置的返回值在Fiber结束(Dispose)后仍可用TakeReturn取出.
    /// </summary>
    public abstract class Fiber : IDisposable
    {
        /// <summary>
        /// Only read and written through NextFiber; HasNextFiber is the null test on it.
        /// </summary>
        private Fiber nextFiber;

        /// <summary>
        /// Created by the first AddJoin and reset to null by StopJoins; a null list means no joins,
        /// which IsJoinOK treats as finished.
        /// </summary>
        private List<uint> joinIDList;

        private FiberReturn fiberReturn;

        #region 创建

        public static Fiber ForEnumerator(IEnumerator enumerator)
        {
            return new EnumeratorFiber(enumerator);
        }

        public static Fiber ForFunc(Func<IEnumerator> func)
        {
            return new FuncNPFiber(func);
        }

        public static Fiber ForFunc<TP1>(Func<TP1, IEnumerator> func, TP1 param1)
        {
            return new Func1PFiber<TP1>(func, param1);
        }

        public static Fiber ForFunc<TP1, TP2>(Func<TP1, TP2, IEnumerator> func, TP1 param1, TP2 param2)
        {
            return new Func2PFiber<TP1, TP2>(func, param1, param2);
        }

        public static Fiber ForFunc<TP1, TP2, TP3>(Func<TP1, TP2, TP3, IEnumerator> func, TP1 param1, TP2 param2, TP3 param3)
        {
            return new Func3PFiber<TP1, TP2, TP3>(func, param1, param2, param3);
        }

        #endregion

        protected abstract IEnumerator Enumerator { get; }

        public abstract void Dispose();

        public bool MoveNext()
        {
            return Enumerator.MoveNext();
        }

        public object Current
        {
            get { return Enumerator.Current; }
        }

        public Fiber NextFiber
        {
            get { return nextFiber; }
            set { nextFiber = value; }
        }

        public bool HasNextFiber
        {
            get { return nextFiber != null; }
        }

        #region 返回值

        public void SetReturn(FiberReturn fiberReturn)
        {
            this.fiberReturn = fiberReturn;
        }

        /// <summary>
        /// 取出返回值.没有返回值或返回值不是T时,value为defaultValue并返回false.
        /// </summary>
        public bool TakeReturn<T>(out T value, T defaultValue = default(T))
        {
            // The is-T test is false for a null ReturnObj, so a null return value is reported as
            // no value, even when T is a reference type.
            if (fiberReturn != null && fiberReturn.ReturnObj is T)
            {
                value = (T)fiberReturn.ReturnObj;
                // Clearing the field makes the value one-shot: a second TakeReturn gets
                // defaultValue and false.
                fiberReturn = null;
                return true;
            }
            value = defaultValue;
            return false;
        }

        #endregion

        #region Join

        /// <summary>
        /// 由协程管理器运行join中的协程,此Fiber继续执行.
        /// </summary>
        public void AddJoin(FiberJoin join, FiberManager manager)
        {
            if (joinIDList == null)
                joinIDList = new List<uint>();
            // The fiber and its delay go straight to the manager; only the ID from RunFiber is
            // kept, so every later check or control goes through the manager by ID.
            joinIDList.Add(manager.RunFiber(join.Fiber, join.Delay));
        }

        /// <summary>
        /// 全部join都已结束.
        /// </summary>
        public bool IsJoinOK(FiberManager manager)
        {
            if (joinIDList != null)
            {
                foreach (var id in joinIDList)
                {
                    // The first ID that the manager still reports as running makes the answer
                    // false.
                    if (manager.IsFiberRunning(id))
                        return false;
                }
            }
            return true;
        }

        public void PauseJoins(FiberManager manager)
        {
            if (joinIDList != null)
            {
                foreach (var id in joinIDList)
                    manager.PauseFiber(id);
            }
        }

        public void ResumeJoins(FiberManager manager)
        {
            if (joinIDList != null)
            {
                foreach (var id in joinIDList)
                    manager.ResumeFiber(id);
            }
        }

        public void StopJoins(FiberManager manager)
        {
            if (joinIDList != null)
            {
                foreach (var id in joinIDList)
                    manager.StopFiber(id);
                // With the list dropped, a later IsJoinOK returns true, and PauseJoins or
                // ResumeJoins do nothing until a new AddJoin.
                joinIDList = null;
            }
        }

        #endregion
    }
}
