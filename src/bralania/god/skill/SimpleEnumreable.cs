using System.Collections;
using System.Collections.Generic;

namespace bralania.god.skill
{
    /// <summary>
    /// Lets foreach walk an enumerator; it can be walked once, as the enumerator is not reset.
    /// </summary>
    public class SimpleEnumreable<T> : IEnumerable<T>
    {
        private IEnumerator<T> etor;

        public SimpleEnumreable(IEnumerator<T> etor)
        {
            this.etor = etor;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return etor;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return etor;
        }
    }
}
