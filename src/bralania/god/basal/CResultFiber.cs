/*
 * Wraps a CResult as a fiber whose iterator yields one null frame if the result is not yet
 * finished when it is first advanced, and otherwise ends at once.
 */
using System.Collections;

namespace bralania.god.basal
{
    /// <summary>
    /// 异步结果协程管理对象.
    /// </summary>
    internal class CResultFiber : Fiber
    {
        private CResult cResult;

        internal CResultFiber(CResult cResult)
        {
            this.cResult = cResult;
        }

        public override void Dispose()
        {
            cResult = null;
        }

        protected override IEnumerator Enumerator
        {
            get
            {
                if (!cResult.IsFinished)
                    yield return null;
            }
        }
    }
}
