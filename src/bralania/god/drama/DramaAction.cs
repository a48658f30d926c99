/*
 * Base for a drama step: Run is its coroutine, Drama.Skip calls Skip, and Delay precedes Run.
 */
using System.Collections;

namespace bralania.god.drama
{
    /// <summary>
    /// 剧情表现
    /// </summary>
    public abstract class DramaAction
    {
        public int Delay { get; set; }

        protected DramaAction()
        {
        }

        public abstract IEnumerator Run();

        public abstract void Skip();
    }
}
