/*
 * Keeps every started FiberDriver in a map keyed by id while it is running or paused, and all of
 * them share one MonoBehaviour that hosts their Unity coroutines. The RunFiber overloads wrap an
 * iterator, or a function with up to three arguments, into a Fiber and start a driver for it. The
 * returned id is the handle for StopFiber, PauseFiber, ResumeFiber and IsFiberRunning. When a
 * driver ends, naturally or through Stop, its callback removes it from the map and disposes it, so
 * its id is no longer found after that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.basal
{
    /// <summary>
    /// 协程管理器.
    /// </summary>
    public class FiberManager : IDisposable
    {
        /// <summary>
        /// 全局真实驱动器(用于驱动Coroutine).
        /// </summary>
        private MonoBehaviour nativeDriver;

        //全部协程队列.
        private Dictionary<uint, FiberDriver> runningDriverMap = new Dictionary<uint, FiberDriver>();

        /// <summary>
        /// Instances are created only through Create.
        /// </summary>
        private FiberManager()
        {
        }

        /// <summary>
        /// 创建协程管理器.
        /// </summary>
        /// <param name="nativeDriver">真实驱动器，这个就是用来进行启动通过StartCoroutine启动协程的对象</param>
        /// <returns>返回一个协程管理器</returns>
        public static FiberManager Create(MonoBehaviour nativeDriver)
        {
            return new FiberManager()
            {
                nativeDriver = nativeDriver
            };
        }

        #region Run Fiber

        /// <summary>
        /// 运行一个协程.
        /// </summary>
        public uint RunFiber(Fiber fiber, float delay = 0)
        {
            // When the host is inactive or disabled, no driver is created and 0 is returned; real
            // ids start at 1.
            if (!nativeDriver.isActiveAndEnabled)
                return 0;
            var driver = FiberDriver.Create(this, nativeDriver, fiber, delay);
            // The driver is registered before Run because a fiber that ends without yielding calls
            // CompleteCallback during Run; if it were added afterwards, its entry would never be
            // removed.
            runningDriverMap[driver.ID] = driver; //添加到队列管理中.
            driver.Run(CompleteCallback); //运行.
            return driver.ID; //返回driver.I
        }

        /// <summary>
        /// 无参迭代器运行一个协程.
        /// </summary>
        public uint RunFiber(IEnumerator enumerator, float delay = 0)
        {
            // The delay, in seconds, is passed through unchanged to the driver.
            var fiber = Fiber.ForEnumerator(enumerator);
            return RunFiber(fiber, delay);
        }

        /// <summary>
        /// 无返回无参闭包运行一个协程.
        /// </summary>
        public uint RunFiber(Func<IEnumerator> func, float delay = 0)
        {
            var fiber = Fiber.ForFunc(func);
            return RunFiber(fiber, delay);
        }

        /// <summary>
        /// 无返回单参闭包运行一个协程.
        /// </summary>
        public uint RunFiber<TP1>(Func<TP1, IEnumerator> func, TP1 param1, float delay = 0)
        {
            var fiber = Fiber.ForFunc(func, param1);
            return RunFiber(fiber, delay);
        }

        /// <summary>
        /// 无返回双参闭包运行一个协程.
        /// </summary>
        public uint RunFiber<TP1, TP2>(Func<TP1, TP2, IEnumerator> func, TP1 param1, TP2 param2, float delay = 0)
        {
            var fiber = Fiber.ForFunc(func, param1, param2);
            return RunFiber(fiber, delay);
        }

        /// <summary>
        /// 无返回三参闭包运行一个协程.
        /// </summary>
        public uint RunFiber<TP1, TP2, TP3>(Func<TP1, TP2, TP3, IEnumerator> func, TP1 param1, TP2 param2, TP3 param3, float delay = 0)
        {
            var fiber = Fiber.ForFunc(func, param1, param2, param3);
            return RunFiber(fiber, delay);
        }

        #endregion

        /// <summary>
        /// 结束一个协程驱动.
        /// </summary>
        public bool StopFiber(uint id)
        {
            // Returning true only means the id was found. The Stop call removes the entry through
            // CompleteCallback when the driver was running or paused.
            if (runningDriverMap.ContainsKey(id))
            {
                FiberDriver driver = runningDriverMap[id];
                driver.Stop();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 暂停一个协程驱动.
        /// </summary>
        public bool PauseFiber(uint id)
        {
            FiberDriver driver;
            if (runningDriverMap.TryGetValue(id, out driver))
            {
                driver.Pause();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 继续一个协程驱动.
        /// </summary>
        public bool ResumeFiber(uint id)
        {
            FiberDriver driver;
            if (runningDriverMap.TryGetValue(id, out driver))
            {
                driver.Resume();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询一个协程驱动是否正在运行记录在协程管理,通过这个判断将不会返回协程的暂定状态.
        /// </summary>
        public bool IsFiberRunning(uint id)
        {
            // A paused driver stays in the map, so this also returns true for paused fibers.
            return runningDriverMap.ContainsKey(id);
        }

        private void CompleteCallback(FiberDriver driver)
        {
            // This is the only place a driver leaves the map.
            runningDriverMap.Remove(driver.ID);
            driver.Dispose();
        }

        public void Dispose()
        {
            // The values are copied first because each Stop removes its driver from the dictionary
            // through CompleteCallback, and changing a Dictionary while enumerating it throws.
            List<FiberDriver> tempList = new List<FiberDriver>(runningDriverMap.Values);
            foreach (var driver in tempList)
            {
                driver.Stop();
            }
        }
    }
}
