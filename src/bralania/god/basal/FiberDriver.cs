/*
 * Runs one chain of fibers on a Unity MonoBehaviour coroutine and reports the end through a
 * callback. DoRun advances the current fiber and acts on what it yields: it waits on a CResult, an
 * IAsyncResult or a frame count; it nests child iterators or fibers as a stack linked by
 * NextFiber; it attaches joins; it sets return values; or it suspends on a Catcher. Pause stops
 * the Unity coroutine and Resume starts a fresh DoRun. For that reason, whatever must survive a
 * pause, such as the fiber stack, pendingResult, currCatcher and the consumed delay, lives in
 * fields and not in the iterator. Run must be called once, from NONE; both Stop and the natural
 * end move to STOPED and invoke the callback.
 */
using System;
using System.Collections;
using UnityEngine;

namespace bralania.god.basal
{
    /// <summary>
    /// 协程驱动
    /// Driver的意思是驱动者
    /// 目前仅仅支持Unity.
    /// </summary>
    public class FiberDriver : IDisposable
    {
        /// <summary>
        /// 最后一个驱动器id.
        /// </summary>
        private static uint lastID = 0;

        private FiberDriver()
        {
        }

        /// <summary>
        /// 创建驱动器.参数delay代表延迟启动时间(单位秒).
        /// 延迟是真正等待n秒,这个时间期间不会处理协程队列.
        /// 如果小于0则会立刻驱动.
        /// 如果小于Time.DeltaTime*Fiber.Count,那么这个数据就没有作用了.
        /// 你应该使用更适合你的delay值.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="nativeDriver"></param>
        /// <param name="fiber"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        public static FiberDriver Create(FiberManager manager, MonoBehaviour nativeDriver, Fiber fiber, float delay = 0)
        {
            // The pre-increment gives the first driver id 1, which leaves 0 free; FiberManager
            // returns 0 when it does not start a fiber.
            return new FiberDriver()
            {
                id = ++lastID,
                manager = manager,
                nativeDriver = nativeDriver,
                fiber = fiber,
                delay = delay
            };
        }

        #region 内部属性

        /// <summary>
        /// 当前驱动器Id.
        /// </summary>
        private uint id;

        /// <summary>
        /// 驱动器Id.
        /// </summary>
        public uint ID
        {
            get { return id; }
        }

        /// <summary>
        /// 协成管理器.
        /// </summary>
        private FiberManager manager;

        /// <summary>
        /// 后驱动物体,实际怪驱动这一定是一个MonBehaviour
        /// </summary>
        private MonoBehaviour nativeDriver;

        /// <summary>
        /// 延迟时间,单位秒.
        /// </summary>
        private float delay;

        /// <summary>
        /// 协成指针.
        /// </summary>
        private Fiber fiber;

        /// <summary>
        /// 当前结束回调函数.
        /// </summary>
        private Action<FiberDriver> callback;

        /// <summary>
        /// Holds the exact iterator passed to StartCoroutine so that StopCoroutine can stop that
        /// instance. It is replaced on every Resume and nulled when the run ends.
        /// </summary>
        private IEnumerator coroutine;

        /// <summary>
        /// 当前正在等待的异步结果.
        /// </summary>
        private CResult pendingResult;

        /// <summary>
        /// 驱动状态
        /// </summary>
        /// <returns>返回是否正在驱动.</returns>
        public enum State
        {
            /// <summary>
            /// 没有驱动动
            /// </summary>
            NONE,

            /// <summary>
            /// 正在驱动.
            /// </summary>
            RUNNING,

            /// <summary>
            /// 暂停.
            /// </summary>
            PAUSED,

            /// <summary>
            /// 驱动结束.
            /// </summary>
            STOPED
        }

        /// <summary>
        /// 当前状态.
        /// </summary>
        private State state;

        /// <summary>
        /// 引擎是否已经回收置空了.
        /// </summary>
        private bool disposed;

        #endregion

        /// <summary>
        /// 运行协程.
        /// </summary>
        public void Run(Action<FiberDriver> callback)
        {
            // A driver runs only once: any later Run throws, even after the driver has stopped.
            if (state != State.NONE)
                throw new Exception("不能重复运行!!");
            state = State.RUNNING;
            this.callback = callback;
            coroutine = DoRun();
            // Unity runs the coroutine up to its first yield inside StartCoroutine, so a fiber
            // that ends without yielding invokes the callback before Run returns.
            nativeDriver.StartCoroutine(coroutine);
        }

        /// <summary>
        /// 暂停.
        /// </summary>
        public void Pause()
        {
            if (state == State.RUNNING)
            {
                state = State.PAUSED;
                // Joins are paused through the manager before the coroutine stops, and the DoRun
                // iterator is discarded rather than kept.
                fiber.PauseJoins(manager);
                nativeDriver.StopCoroutine(coroutine);
                coroutine = null;
            }
        }

        /// <summary>
        /// 继续.
        /// 只有暂停的协程可以继续.
        /// </summary>
        public void Resume()
        {
            // While a Catcher holds the fiber, only CatcherCallback can resume it, and it clears
            // currCatcher first.
            if (currCatcher != null)
                return;
            if (state == State.PAUSED)
            {
                state = State.RUNNING;
                // A new DoRun starts from the fields. The delay was zeroed on the first run, so a
                // resumed run does not wait again, and a parked CResult is still awaited.
                coroutine = DoRun();
                fiber.ResumeJoins(manager);
                nativeDriver.StartCoroutine(coroutine);
            }
        }

        /// <summary>
        /// 正常停止.业务逻辑停止后需要等待当前协程全部结束才算结束.
        /// </summary>
        public void Stop()
        {
            if (state == State.RUNNING)
            {
                state = State.STOPED;
                if (currCatcher != null)
                {
                    currCatcher.Cancel();
                    currCatcher = null;
                }
                fiber.StopJoins(manager);
                // Unwinds the nested stack from the innermost child outward through NextFiber,
                // disposing each fiber; afterwards fiber refers to the outermost one, which is
                // already disposed.
                while (true)
                {
                    if (fiber.HasNextFiber)
                    {
                        var next = fiber.NextFiber;
                        fiber.Dispose();
                        fiber = next;
                    }
                    else
                    {
                        fiber.Dispose();
                        break;
                    }
                }
                nativeDriver.StopCoroutine(coroutine);
                coroutine = null;
                InvokeCallback();
            }
            else if (state == State.PAUSED)
            {
                // A paused driver has no coroutine to stop, so only the state changes and the
                // callback runs.
                state = State.STOPED;
                InvokeCallback();
            }
        }

        #region 内部执行

        /// <summary>
        /// 内部执行.
        /// 功能说明:
        /// 1.如果返回null
        /// 协程重当前片段返回等待下一帧继续.
        /// 与return null 语句完全等价.
        /// 2.如果返回的是CResult(异步结果)
        /// 协成会等待这个异步结果.
        /// 3.如果返回的是IEnumerator(迭代器),
        /// 将会等待迭代器结束在驱动下去,等类似C#的yield return 的行为.
        /// 所以yield return IEnumerator 与 yield return StartCoroutine的行为也可以达到一样的目的.
        /// 4.如果返回的是一个Fiber.
        /// 将会等待这个Fiber结束,再继续驱动.StartCoroutine不支持这样的行为
        /// 你可以使用它作为实现一种新的异步机制,驱动Fiber来支持一种新的功能.
        /// 所以以此可以,一个协程的返回值可以返回一个Fiber,这样就会完成一些事情.
        /// 5.如果返回FiberJoin,表示加入Fiber队列.
        /// 不影响当前Fiber继续执行,返回FiberJoin后
        /// 会自动加入当前Fiber队列中,与当前Fiber一起处理,不需要Yield return FiberJoin
        /// 这个Yield return FiberJoin只是返回对象,进行TryPick
        /// 判断是否有协程结束后在将结束的协程返回.
        /// FiberJoin的使用是合并加入必然是会返回当前加入的Fiber
        /// 并且不会等待join结束,在执行时将会继续执行.
        /// 可以理解为一个Fiber(协程)同时有多个子Fiber在运行.
        /// 6.如果返回Catcher
        /// Catcher目前来说主要用来实现Fiber获取服务器返回的实现.
        /// Catcher把协程挂起,等待Catcher对象被触发.
        /// 当触发执行完后重新驱动挂起的协程,挂起可以使用Pause,Resume来实现.
        /// 这个功能主要用来实现一些消息机制规避某些类型的异步.
        /// 返回Emtter 实质上与任何异步结果一样.需要特别的业务逻辑来触发结果信号.
        /// 更建议使用前4种获取异步结果.
        /// 7.如果返回数字(int类型的数字)
        /// 这表示将等待指定多少帧.
        /// 8.FiberReturn返回结果.直接设置Fiber的返回值.
        /// 9.如果返回的是IASykcResult
        /// 将会等待结果完成.
        /// 10.如果返回的就是普通类型的值
        /// 如果这个值是null,则等于返回null
        /// 表示驱动器不会返回,而是会从Yield Return中返回
        /// 如果是其他普通类型(int不算)
        /// 则返回这个值.
        /// </summary>
        private IEnumerator DoRun()
        {
            // Only a positive delay waits; zero or a negative value runs the first step in the
            // same frame. The delay is zeroed before the wait, so a DoRun started by Resume skips
            // it.
            if (delay > 0)
            {
                var d = delay;
                delay = 0;
                yield return new WaitForSeconds(d);
            }
            while (!disposed)
            {
                // A CResult is parked in a field and polled once per frame, so the wait carries
                // across Pause and Resume.
                if (pendingResult != null)
                {
                    var pending = pendingResult;
                    while (!pending.IsFinished)
                        yield return null;
                    pendingResult = null;
                    continue;
                }
                // The type checks run in this order and the first match wins. A null Current
                // matches none of them and falls to the last branch, which waits one frame.
                if (fiber.MoveNext())
                {
                    var curr = fiber.Current;
                    if (curr is CResult)
                    {
                        pendingResult = (CResult)curr;
                    }
                    else if (curr is IEnumerator)
                    {
                        // A yielded iterator becomes a child fiber pushed on top of the current
                        // one, and the following passes advance the child. When the child ends and
                        // its joins are done, the parent is popped back through NextFiber.
                        var nf = Fiber.ForEnumerator((IEnumerator)curr);
                        nf.NextFiber = fiber;
                        fiber = nf;
                    }
                    else if (curr is Fiber)
                    {
                        var nf = (Fiber)curr;
                        nf.NextFiber = fiber;
                        fiber = nf;
                    }
                    else if (curr is FiberJoin)
                    {
                        // The join is handed to the current fiber, and the loop continues without
                        // yielding a frame, so the parent keeps running alongside it.
                        var join = (FiberJoin)curr;
                        fiber.AddJoin(join, manager);
                        join.Dispose();
                    }
                    else if (curr is Catcher)
                    {
                        // currCatcher is set and the driver paused before Catch is called, so a
                        // callback that fires inside Catch already finds the PAUSED state and can
                        // resume. The yield then ends this pass, and the work continues in the
                        // DoRun that Resume starts.
                        currCatcher = (Catcher)curr;
                        Pause();
                        currCatcher.Catch(CatcherCallback);
                        yield return null;
                    }
                    else if (curr is int)
                    {
                        // Waits exactly f frames: 3 yields null three times, while 0 or a negative
                        // number does not wait at all.
                        var f = (int)curr;
                        for (var i = 0; i < f; i++)
                            yield return null;
                    }
                    else if (curr is FiberReturn)
                    {
                        fiber.SetReturn((FiberReturn)curr);
                    }
                    else if (curr is IAsyncResult)
                    {
                        var re = (IAsyncResult)curr;
                        // Polled once per frame until IsCompleted.
                        while (!re.IsCompleted)
                        {
                            yield return null;
                        }
                    }
                    else
                    {
                        // Any other value, such as a Unity YieldInstruction, is passed through for
                        // Unity to wait on.
                        yield return curr;
                    }
                }
                else
                {
                    if (disposed)
                        yield break;
                    // A fiber that has run out of steps still waits frame by frame until its joins
                    // report done.
                    if (!fiber.IsJoinOK(manager))
                    {
                        yield return null;
                    }
                    else
                    {
                        if (fiber.HasNextFiber)
                        {
                            var nf = fiber.NextFiber;
                            fiber.Dispose();
                            fiber = nf;
                        }
                        else
                        {
                            // The outermost fiber has ended, so the driver stops itself and
                            // reports through the callback.
                            fiber.Dispose();
                            state = State.STOPED;
                            coroutine = null;
                            InvokeCallback();
                            yield break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 监听回调.
        /// </summary>
        /// <param name="catcher"></param>
        private void CatcherCallback(Catcher catcher)
        {
            // Cleared first because Resume returns early while currCatcher is set.
            currCatcher = null;
            Resume();
            if (catcher.AutoDispose)
                catcher.Dispose();
        }

        /// <summary>
        /// Set when a Catcher is yielded, and cleared by CatcherCallback or by Stop from RUNNING.
        /// </summary>
        private Catcher currCatcher;

        private void InvokeCallback()
        {
            if (callback != null)
                callback(this);
        }

        #endregion

        /// <summary>
        /// 回收资源.
        /// </summary>
        public void Dispose()
        {
            // Stopping first lets a live driver report its end through the callback before the
            // callback is dropped.
            if (state == State.RUNNING || state == State.PAUSED)
                Stop();
            // Makes the DoRun loop exit if it is ever advanced again.
            disposed = true;
            nativeDriver = null;
            callback = null;
            while (true)
            {
                if (fiber.HasNextFiber)
                {
                    var next = fiber.NextFiber;
                    fiber.Dispose();
                    fiber = next;
                }
                else
                {
                    fiber.Dispose();
                    break;
                }
            }
            fiber = null;
        }
    }
}
