/*
 * Runs coroutines on a MonoBehaviour while tracking each by a uint ID. This lets them be stopped
 * by ID, nested and awaited. Every Start overload wraps its input as a CoroutineEx, takes a new ID
 * from a static counter and records an ExecutingInfo. It then hands Unity a driver loop
 * (StartCoroutineEx) that steps the real enumerator by hand. In that loop, a yielded IEnumerator
 * is started as a tracked child and awaited, a CResult is polled until finished, and other values
 * pass through to Unity. Finishing or Stop removes the entry, so Has(id) shows whether a coroutine
 * is still running.
 */
using bralania.core;
using bralania.god.battlestage;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.basal {

	public class GodCoroutineExecutor : IDisposable, CoroutineExecutor {

		#region 内部类

		class InnerCoroutineEx : CoroutineEx {
			IEnumerator coroutine;
			public InnerCoroutineEx(IEnumerator coroutine){
				this.coroutine = coroutine;
			}
			/// <summary>
			/// Calls the factory immediately, so its code runs when Start is called, not later.
			/// </summary>
			public InnerCoroutineEx(Func<IEnumerator> start) {
				coroutine = start();
			}
			public IEnumerator Execute(CoroutineExecutor executor, uint id) {
				return coroutine;
			}
		}//end of class InnerCoroutineEx

		/// <summary>
		/// innerCoroutine is the driver loop given to Unity and is needed for StopCoroutine.
		/// coroutine is the enumerator that loop steps. subID holds the most recent child started
		/// by that loop.
		/// </summary>
		class ExecutingInfo : IDisposable {
			public uint ID;
			public IEnumerator innerCoroutine;						//真实的协程

			public IEnumerator coroutine;							//被驱动的协程
			public CoroutineEx coroutineEx;							//被执行的协程
			public uint? subID;										//子协程ID

			public bool disposed;

			public ExecutingInfo() { }

			public void Dispose() {
				innerCoroutine = null;
				coroutine = null;
				coroutineEx = null;
				disposed = true;
			}

		}//end of class ExecutingInfo

		#endregion


		#region 成员

		MonoBehaviour driver;							//协程的驱动者
		Dictionary<uint, ExecutingInfo> executings;		//正在执行的协程
		#endregion


		#region 构造方法

		public GodCoroutineExecutor(MonoBehaviour driver) {
			this.driver = driver;
			executings = new Dictionary<uint, ExecutingInfo>();
		}

		/// <summary>
		/// Restarts every CoroutineEx of the source under its existing ID, calling Execute again
		/// against this executor. The source is left running.
		/// </summary>
		public GodCoroutineExecutor(MonoBehaviour driver, CoroutineExecutor source) : this(driver) {
			var dict = source.Executings;
			foreach (var key in dict.Keys) {
				Start(dict[key], key);
			}
		}
		#endregion


		/// <summary>
		/// Static, so all executors draw from one counter and IDs start at 1.
		/// </summary>
		static uint lastID = 0;

		/// <summary>
		/// 开始执行一个协程
		/// </summary>
		/// <returns>协程ID.</returns>
		public uint Start(Func<IEnumerator> coroutineStart) {
			InnerCoroutineEx c = new InnerCoroutineEx(coroutineStart);
			uint id = GetNewID();
			Start(c, id);
			return id;
		}

		/// <summary>
		/// 开始执行一个协程
		/// </summary>
		/// <returns>协程ID.</returns>
		public uint Start(IEnumerator coroutine) {
			InnerCoroutineEx c = new InnerCoroutineEx(coroutine);
			uint id = GetNewID();
			Start(c, id);
			return id;
		}

		/// <summary>
		/// 开始执行一个协程
		/// </summary>
		/// <returns>协程ID.</returns>
		public uint Start(CoroutineEx coroutineEx) {
			uint id = GetNewID();
			Start(coroutineEx, id);
			return id;
		}

		/// <summary>
		/// The entry is stored before StartCoroutine because Unity runs the driver up to its first
		/// yield synchronously. A coroutine that ends at once then removes its own entry, instead
		/// of leaving a stale one added afterwards.
		/// </summary>
		void Start(CoroutineEx coroutineEx, uint id) {
			//调用协程扩展中的方法，获得真正的协程!
			ExecutingInfo info = new ExecutingInfo() {
				ID=id,
				coroutineEx = coroutineEx,
				coroutine = coroutineEx.Execute(this, id)
			};

			info.innerCoroutine = StartCoroutineEx(info, id);

			//保存协程的句柄ID
			executings[id] = info;

			driver.StartCoroutine(info.innerCoroutine);
		}

		/// <summary>
		/// 停止执行一个协程
		/// </summary>
		/// <returns><c>true</c> if this instance stop the specified id; otherwise, <c>false</c>.</returns>
		/// <param name="id">The ID.</param>
		public bool Stop(uint id) {
			// Stops the recorded child first, recursively, then the driver loop. Returns false for
			// unknown or already finished IDs.
			if (Has(id)) {
				ExecutingInfo info = GetInfo(id);			//获得信息
				if (info.subID != null) {
					Stop((uint)info.subID);					//停止子协程
				}
				driver.StopCoroutine(info.innerCoroutine);	//停止协程的驱动器...
				Remove(id);									//移除
				return true;
			}
			return false;
		}

		public int Count { get { return executings.Count; } }

		/// <summary>
		/// Builds a fresh copy each call, so changes to it do not affect the executor.
		/// </summary>
		public Dictionary<uint, CoroutineEx> Executings {
			get {
				Dictionary<uint, CoroutineEx> dict = new Dictionary<uint, CoroutineEx>();
				foreach (var key in executings.Keys) {
					dict[key] = executings[key].coroutineEx;
				}
				return dict;
			}
		}


		public CoroutineEx Get(uint id) { return executings[id].coroutineEx; }

		public bool Has(uint id) { return executings.ContainsKey(id); }

		public void StopAll() {
			// Copies the keys because Stop removes entries while the loop runs.
			foreach (var id in new List<uint>(executings.Keys)) {
				Stop(id);
			}
		}

		/// <summary>
		/// Afterwards executings is null, so further calls fail with NullReferenceException.
		/// </summary>
		public void Dispose() {
			StopAll();
			driver = null;
			executings = null;
		}

		void Remove(uint id) {
			if (Has(id)) {
				GetInfo(id).Dispose();
				executings.Remove(id);
			}
		}

		ExecutingInfo GetInfo(uint id) {
			return executings[id];
		}

		#region 执行协程

		/// <summary>
		/// 执行协程
		/// </summary>
		IEnumerator StartCoroutineEx(ExecutingInfo info, uint id) {
			while (true) {
				// Example: yielding a child IEnumerator starts it with its own ID (say 7). The
				// parent then yields null each frame until entry 7 is gone, whether the child
				// finished or was stopped.
				if (info.coroutine.MoveNext()) {

					object yieldObj = info.coroutine.Current;
					if (yieldObj is IEnumerator) {
						//执行子协程
						uint subID = Start((IEnumerator)yieldObj);
						info.subID = subID;
						while (executings.ContainsKey(subID)) {
							yield return null;
						}
					}
					else if (yieldObj is CResult) {
						//执行异步结果，直到异步结果执行完毕
						CResult cResult = (CResult)yieldObj;
						while (!cResult.IsFinished) {
							yield return null;
						}
					}
					else {
						yield return yieldObj;
					}
				}
				else {
					// Removing the entry releases any parent polling this ID.
					EndCoroutineEx(id);
					yield break;
				}
			}
		}

		/// <summary>
		/// 结束一个协程的执行
		/// </summary>
		void EndCoroutineEx(uint id) {
			Remove(id);
		}

		#endregion

		uint GetNewID() {
			return ++lastID;
		}

	}//end of class GodCoroutineExecutor

}//end of namespace bralania.god.basal
