/*
 * Loads a view root GameObject wrapped in a CResult, and unloads it when the same object is passed
 * back.
 */
using UnityEngine;

namespace bralania.god.basal
{
    public interface ViewRootLoader
    {
        CResult<GameObject> Load();
        void Unload(GameObject viewRoot);
    }
}
