/*
 * Tracks completion of an asynchronous operation that callers poll: the worker raises a success or
 * an error flag, and a waiter loops on IsFinished until one is up. The non-generic form holds an
 * object given at construction. The generic form also lets the worker store a typed result before
 * finishing. Neither flag is ever cleared, and Dispose drops only the held result.
 */
namespace bralania.god.basal
{
    /// <summary>
    /// 简单异步结果.
    /// 由执行者调用SetSucceed或SetError结束,两者之一被调用后IsFinished为true.
    /// 结束标志可以在其他线程设置(见CommonUtil.InvokeAsync, NetClient.SendRequest).
    /// </summary>
    public class SimpleCResult : CResult
    {
        /// <summary>
        /// Volatile so that a flag raised on a worker thread is seen by a thread polling
        /// IsFinished, without a lock.
        /// </summary>
        private volatile bool succeed;

        private volatile bool error;

        private object result;

        public SimpleCResult()
        {
        }

        /// <summary>
        /// 创建时即带有结果(通常是发起异步操作的对象).
        /// </summary>
        public SimpleCResult(object result)
        {
            this.result = result;
        }

        public bool IsSucceed
        {
            get { return succeed; }
        }

        public bool IsError
        {
            get { return error; }
        }

        public bool IsFinished
        {
            // True once either flag is up; nothing here stops both from being set.
            get { return succeed || error; }
        }

        public object Result
        {
            get { return result; }
        }

        public void SetSucceed()
        {
            succeed = true;
        }

        public void SetError()
        {
            error = true;
        }

        public virtual void Dispose()
        {
            // Only the result reference is dropped; the flags keep their values, so IsFinished
            // reads as before.
            result = null;
        }
    }

    /// <summary>
    /// 带类型结果的简单异步结果.
    /// SetResult只设置结果,仍需SetSucceed或SetError结束.
    /// </summary>
    public class SimpleCResult<T> : CResult<T>
    {
        private volatile bool succeed;

        private volatile bool error;

        private T result;

        public SimpleCResult()
        {
        }

        public SimpleCResult(T result)
        {
            this.result = result;
        }

        public bool IsSucceed
        {
            get { return succeed; }
        }

        public bool IsError
        {
            get { return error; }
        }

        public bool IsFinished
        {
            get { return succeed || error; }
        }

        public T Result
        {
            get { return result; }
        }

        /// <summary>
        /// Serves callers that hold the non-generic CResult; a value-type T comes back boxed.
        /// </summary>
        object CResult.Result
        {
            get { return result; }
        }

        public void SetResult(T result)
        {
            this.result = result;
        }

        public void SetSucceed()
        {
            succeed = true;
        }

        public void SetError()
        {
            error = true;
        }

        public void Dispose()
        {
            result = default(T);
        }
    }
}
