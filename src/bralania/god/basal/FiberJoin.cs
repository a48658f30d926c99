/*
 * Packs one child fiber and its start delay for Fiber.AddJoin. Create wraps the iterator with
 * Fiber.ForEnumerator, SetDelay returns the same object so calls can chain, and AddJoin reads
 * Fiber and Delay.
 */
using System;
using System.Collections;

namespace bralania.god.basal
{
    /// <summary>
    /// 加入当前Fiber的子协程(见FiberDriver.DoRun第5条).
    /// yield return FiberJoin后,子协程由协程管理器并行运行(可延迟启动),当前Fiber继续执行,
    /// 当前Fiber在全部join结束后才结束.
    /// </summary>
    public class FiberJoin : IDisposable
    {
        private Fiber fiber;

        /// <summary>
        /// Stays 0 unless SetDelay is called.
        /// </summary>
        private float delay;

        private FiberJoin()
        {
        }

        public static FiberJoin Create(IEnumerator enumerator)
        {
            return new FiberJoin()
            {
                fiber = Fiber.ForEnumerator(enumerator)
            };
        }

        /// <summary>
        /// 延迟启动时间(单位秒).
        /// </summary>
        public FiberJoin SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        public Fiber Fiber
        {
            get { return fiber; }
        }

        public float Delay
        {
            get { return delay; }
        }

        /// <summary>
        /// 协程已交给协程管理器,这里只放开引用.
        /// </summary>
        public void Dispose()
        {
            // After Dispose, the Fiber property returns null.
            fiber = null;
        }
    }
}
