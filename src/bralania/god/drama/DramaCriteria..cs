/*
 * Base for a drama start condition: Drama.WaitCriterias yields on Wait, and Dispose does nothing
 * unless overridden.
 */
using System;
using System.Collections;

namespace bralania.god.drama
{
    /// <summary>
    /// 剧情开启条件
    /// </summary>
    public abstract class DramaCriteria : IDisposable
    {
        protected DramaCriteria()
        {
        }

        public abstract IEnumerator Wait();

        public virtual void Dispose()
        {
        }
    }
}
