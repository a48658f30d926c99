/*
 * Runs a configuration sequence as an enumerator in five fixed phases: event handlers, domain,
 * ScriptableObject, other, view. Each phase calls its synchronous hook, then yields what its async
 * hook returns, which is null unless a subclass overrides it. Subclasses override only the hooks
 * they need. The total elapsed time is logged and stored in the static TimeLog under the runtime
 * class name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

namespace bralania.god.basal {
	public abstract class Config {

		protected Config() { }

		/// <summary>
		/// Shared by every Config subclass and keyed by concrete type name, so running the same
		/// type twice keeps only the latest total.
		/// </summary>
		static Dictionary<string, long> timeLog = new Dictionary<string, long>();
		public static Dictionary<string, long> TimeLog { get { return timeLog; } }

		/// <summary>
		/// 执行配置
		/// </summary>
		public IEnumerator DoConfig() {

			string name = this.GetType().Name;					//配置类名称
			// totalWatch covers the whole sequence, including the time spent suspended at each
			// yield.
			Stopwatch totalWatch = new Stopwatch();
			totalWatch.Start();

			Stopwatch watch = new Stopwatch();
			Debug.Log(string.Format(name + " 配置开始..\n"));

			#region 配置事件处理器

			watch.Start();
			ConfigEventHandler();
			yield return ConfigEventHandlerAsync();
			watch.Stop();

			#endregion 配置事件处理器

			#region 配置领域

			watch.Reset();
			watch.Start();
			ConfigDomain();
			yield return ConfigDomainAsync();
			watch.Stop();

			#endregion 配置领域

			#region 配置ScriptableObject

			watch.Reset();
			watch.Start();
			ConfigSOHandler();
			yield return ConfigSOHandlerAsync();
			watch.Stop();
			
			#endregion 配置ScriptableObject

			#region 配置其他

			watch.Reset();
			watch.Start();
			ConfigOther();
			yield return ConfigOtherAsync();
			watch.Stop();
			
			#endregion 配置其他

			#region 配置视图

			watch.Reset();
			watch.Start();
			ConfigView();
			yield return ConfigViewAsync();
			watch.Stop();

			#endregion 配置视图

			totalWatch.Stop();

			Debug.Log(string.Format(name + " 总耗时: {0} 毫秒\n", totalWatch.ElapsedMilliseconds));

            // PadLeft(100, '-') on the one-character "\n" gives 99 dashes followed by a newline,
            // used as a separator in the log.
            Debug.Log("\n".PadLeft(100, '-'));
			timeLog[name] = totalWatch.ElapsedMilliseconds;
		}

		protected virtual void ConfigEventHandler() { }
		protected virtual IEnumerator ConfigEventHandlerAsync() { return null;  }

		protected virtual void ConfigDomain() { }
		protected virtual IEnumerator ConfigDomainAsync() { return null; }

		protected virtual void ConfigSOHandler() { }
		protected virtual IEnumerator ConfigSOHandlerAsync() { return null;  }

		protected virtual void ConfigOther() { }
		protected virtual IEnumerator ConfigOtherAsync() { return null; }
   
		protected virtual void ConfigView() { }
		protected virtual IEnumerator ConfigViewAsync() { return null; }
	}
}
