/*
 * Loader that hands back a GameObject given at construction instead of loading one: both Load
 * overloads deliver it at once, Loading stays false, and Unload does nothing.
 */
namespace bralania.god.basal
{
    using common;
    using System;
    using UnityEngine;

    public class SimpleViewRootLoader : ViewRootLoader
    {
        private GameObject obj;

        public SimpleViewRootLoader(GameObject obj)
        {
            this.obj = obj;
        }

        public bool Loading
        {
            get
            {
                return false;
            }
        }

        public void Load(Action<GameObject> callback)
        {
            callback(obj);
        }

        public void Unload(GameObject viewRoot)
        {
            
        }

        public CResult<GameObject> Load()
        {
            SimpleCResult<GameObject> loadResult = new SimpleCResult<GameObject>(obj);
            // Marked succeeded before returning, since View.Open yields on this result and then
            // reads Result.
            loadResult.SetSucceed();
            return loadResult;
        }
    }
}
