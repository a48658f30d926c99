/*
 * Adapts an existing iterator into a fiber so FiberDriver can run it directly; every read returns
 * the same iterator instance, and Dispose only drops the reference.
 */
using System.Collections;

namespace bralania.god.basal
{
    /// <summary>
    /// 迭代器协程管理对象,迭代器也可以单独作为协程被管理.
    /// 在某些情况下实例化Fiber需要循环创建对象比较麻烦,直接使用迭代器即可.
    /// </summary>
    internal class EnumeratorFiber : Fiber
    {
        private IEnumerator enumerator;

        internal EnumeratorFiber(IEnumerator enumerator)
        {
            this.enumerator = enumerator;
        }

        public override void Dispose()
        {
            enumerator = null;
        }

        protected override IEnumerator Enumerator
        {
            get { return enumerator; }
        }
    }
}
