/*
 * One-shot wait objects, each finishing once as caught or canceled and reporting that through a
 * callback. Catch moves a catcher from NONE to CATCHING, stores the callback and calls the
 * subclass's DoCatch. SetCatched (from the subclass) or Cancel then moves it to CATCHED or
 * CANCELED and runs the callback. EventCatcher waits for the first matching raise of an Event.
 * ServiceCatcher completes when outside code hands it a GodResponse. CatcherORGroup starts several
 * catchers, takes the first to catch and cancels the rest. The static factories build these three
 * kinds.
 */
using bralania.core;
using System;
using System.Collections.Generic;

namespace bralania.god.basal {

	/// <summary>
	/// 捕捉器
	/// </summary>
	public abstract class Catcher : IDisposable {

		#region 静态方法
		
		/// <summary>
		/// 建立一个捕捉器，用于捕捉某种事件
		/// </summary>
		public static EventCatcher<TArgs, TSender> ForEvent<TArgs, TSender>(Event<TArgs, TSender> e)
			where TArgs : class {
			EventCatcher<TArgs, TSender> catcher = new EventCatcher<TArgs, TSender>(e);
			return catcher;
		}

		/// <summary>
		/// 建立一个捕捉器，用来捕捉一个服务端协议
		/// </summary>
		public static ServiceCatcher ForService() {
			return new ServiceCatcher();
		}

		/// <summary>
		/// 建立一个容器器组，只要包含的捕捉器中的任意一个被触发，
		/// 则该捕捉器就会被触发！
		/// </summary>
		/// <returns>The OR.</returns>
		public static CatcherORGroup ForCatchersOR(params Catcher[] catchers) {
			return new CatcherORGroup(catchers);
		}

		#endregion


		#region 内容
		
		/// <summary>
		/// Set by Catch and cleared by Dispose. Because both SetCatched and Cancel act only in
		/// CATCHING, it runs at most once per catcher.
		/// </summary>
		System.Action<Catcher> callback;

		protected abstract void DoCatch();	//执行去捕捉的动作	便于实现
		protected abstract void DoCancel();	//执行取消捕捉的动作便于实现

		public Catcher() {
			State = CatcherState.NONE;
			AutoDispose = true;
		}

		public bool AutoDispose{
			get;set;
		}

		/// <summary>
		/// 当前捕捉器的状态
		/// </summary>
		public CatcherState State {
			get;
			private set;
		}

		/// <summary>
		/// 进行捕捉
		/// catched 状态改变之后的回调
		/// </summary>
		public void Catch(Action<Catcher> callback) {
			// Catchers are single-use: calling Catch in CATCHING, CATCHED or CANCELED throws
			// ObjectDisposedException, even though the object may not be disposed.
			if (State != CatcherState.NONE) throw new ObjectDisposedException("此捕捉器已经失效!");

			// Callback and state are set before DoCatch because SetCatched ignores calls outside
			// CATCHING. A subclass that completes inside DoCatch would otherwise be lost.
			this.callback = callback;
			State = CatcherState.CATCHING;

			DoCatch();
		}

		/// <summary>
		/// 取消捕捉
		/// </summary>
		public void Cancel() {
			// Does nothing unless CATCHING. The callback still fires on cancel, and receivers tell
			// the outcomes apart by State being CANCELED rather than CATCHED.
			if (State == CatcherState.CATCHING) {
				DoCancel();
				State = CatcherState.CANCELED;
				InvokeCallback();
			}
		}

		/// <summary>
		/// 捕捉器实现类可以调用此方法，来标记自己完成捕捉
		/// </summary>
		protected void SetCatched() {
			// A completion arriving after cancel or a previous catch is ignored here.
			if (State == CatcherState.CATCHING) {
				State = CatcherState.CATCHED;
				InvokeCallback();
			}
		}

		/// <summary>
		/// 调用回调函数
		/// </summary>
		void InvokeCallback() {
			if (callback != null) {
				callback(this);
			}
		}

		/// <summary>
		/// Only drops the callback. State is left unchanged.
		/// </summary>
		public virtual void Dispose() {
			callback = null;
		}

		#endregion

	}//end of class Catcher


	/// <summary>
	/// 事件捕捉器
	/// </summary>
	public class EventCatcher<TArgs, TSender> : Catcher where TArgs : class {

		Event<TArgs, TSender> e;
		TArgs args;
		TSender sender;
		/// <summary>
		/// When this is null, the first raise is accepted.
		/// </summary>
		Func<EventInfo<TArgs, TSender>, bool> validator;

		internal EventCatcher(Event<TArgs, TSender> e) {
			this.e = e;
		}

		protected override void DoCatch() {
			// Subscribes the same method group that DoCancel and Dispose later remove.
			e.Add(HandleEvent);
		}

		protected override void DoCancel() {
			e.Remove(HandleEvent);
		}

        /// <summary>
        /// 设置验证函数，当Validator函数返回true时，才会认为接收到的事件有效。
        /// 如果validator为空，那么只要事件触发，就认为事件有效
        /// </summary>
		public EventCatcher<TArgs, TSender> SetValidator(Func<EventInfo<TArgs, TSender>, bool> validator) {
			this.validator = validator;
			return this;
		}

		public TArgs Args { get { return args; } }
		public TSender Sender { get { return sender; } }

		/// <summary>
		/// A raise rejected by the validator returns without changing anything, so the catcher
		/// keeps listening for the next one.
		/// </summary>
		void HandleEvent(EventInfo<TArgs, TSender> eInfo) {
			if (validator != null) {		//进行验证
				if (!validator(eInfo)) return;
			}

			// Unsubscribes first, then stores Args and Sender, then marks caught. The callback run
			// by SetCatched can therefore read Args and Sender, and no further raise reaches this
			// handler.
			e.Remove(HandleEvent);			//停止对事件的监听
			args = eInfo.Args;				//取出参数
			sender = eInfo.Sender;			//取出发送者
			SetCatched();					//标记为完成
		}

		public override void Dispose() {
			base.Dispose();
			// Only still subscribed while CATCHING. After a catch or cancel the handler was
			// already removed.
			if (State == CatcherState.CATCHING) {
				e.Remove(HandleEvent);
			}
			args = null;
			sender = default(TSender);
			e = null;
			validator = null;
		}
	}//end of class EventCatcher


	/// <summary>
	/// 服务端协议捕捉器
	/// </summary>
	public class ServiceCatcher : Catcher {

        public ServiceCatcher() { }

		public GodResponse Response { get; private set; }
		public Action<GodResponse> Handler { get; set; }

		/// <summary>
		/// Response and Handler run even if the catcher is not CATCHING (for example, already
		/// canceled). In that case SetCatched ignores the call and no callback fires.
		/// </summary>
		public void Callback(GodResponse response) {
			Response = response;
			if (Handler != null) {
				Handler(response);
			}
			SetCatched();
		}

		/// <summary>
		/// Starting and canceling need no action, because completion comes only through Callback.
		/// </summary>
		protected override void DoCatch() { }
		protected override void DoCancel() { }
	
		public override void Dispose() {
			base.Dispose();
			Response = null;
			Handler = null;
		}
	}//end of class ServiceCatcher

	/// <summary>
	/// 捕获器组（或）
	/// </summary>
	public class CatcherORGroup : Catcher {

		IEnumerable<Catcher> subCatchers;
		Catcher triggeredCatcher;

		internal CatcherORGroup(IEnumerable<Catcher> subCatchers) {
			this.subCatchers = subCatchers;
			foreach (var c in subCatchers) {
				// The group disposes its sub-catchers itself in Dispose.
				c.AutoDispose = false;			//整个组统一管理，不要自动释放
			}
		}

		protected override void DoCatch() {
			// Every sub-catcher reports to the same Callback, which picks the winner.
			foreach (var c in subCatchers) {
				c.Catch(Callback);
			}
		}

		protected override void DoCancel() {
			foreach (var c in subCatchers) {
				c.Cancel();
			}
		}

		/// <summary>
		/// 哪一个触发了？
		/// </summary>
		public Catcher TriggeredCatcher { get { return triggeredCatcher; } }

		void Callback(Catcher catcher) {

			// The first sub to reach CATCHED wins. Canceling the others makes each of them call
			// back with State CANCELED, which fails this test and is ignored. Example: with A and
			// B, B catches, so triggeredCatcher becomes B, A.Cancel() calls back with A canceled
			// and is skipped, and then the group is marked caught.
			if (triggeredCatcher == null && catcher.State == CatcherState.CATCHED) {
				triggeredCatcher = catcher;
				foreach (var c in subCatchers) {
					if (c != catcher) {
						c.Cancel();
					}
				}
				SetCatched();
			}
			UnityEngine.Debug.Log("aaaaaaaaaaaaaaaaaa -> " + catcher);
		}

		/// <summary>
		/// Disposes every sub-catcher along with the group.
		/// </summary>
		public override void Dispose() {
			base.Dispose();
			foreach (var c in subCatchers) {
				c.Dispose();
			}
			subCatchers = null;
			triggeredCatcher = null;
		}
	}//end of class CatcherORGroup

}//end of namespace bralania.god.basal
