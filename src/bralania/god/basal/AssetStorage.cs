/*
 * Loading runs as a chain of fibers started with God.RunFiber: Load starts DoLoad, which fills a
 * SimpleCResult, and the callback overloads start WhenLoaded, which waits on that same result.
 * bundleMap is the state shared by GetBundle, OnPrefabDestroy and Dispose. PrefabToken's
 * references, kept under the bundle name, decide when OnPrefabDestroy may drop a bundle. LoadAll
 * does not use a fiber and finishes its result before returning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.basal
{
    /// <summary>
    /// 资源仓库(God.AS).
    /// 从God.Paths.AssetPlatform下的AssetBundle加载资源,每个AssetBundle只加载一次并缓存.
    /// 加载GameObject时返回的是实例,实例带有PrefabToken,用完后交给Back销毁;
    /// 某个AssetBundle的实例全部销毁后(OnPrefabDestroy),卸载此AssetBundle.
    /// 加载是异步的:像读取AssetBundle一样在下一帧完成,调用者yield return返回的结果等待它;
    /// 成功时回调在完成时被调用,失败时不调用.
    /// </summary>
    public class AssetStorage : IDisposable
    {
        /// <summary>
        /// Maps a bundle name to its loaded bundle; a failed LoadFromFile is not stored, so the
        /// next request for that name reads the file again.
        /// </summary>
        private Dictionary<string, AssetBundle> bundleMap = new Dictionary<string, AssetBundle>();

        public CResult<T> Load<T>(string abName, string assetName) where T : UnityEngine.Object
        {
            SimpleCResult<T> result = new SimpleCResult<T>();
            God.RunFiber(DoLoad(abName, assetName, result));
            return result;
        }

        private IEnumerator DoLoad<T>(string abName, string assetName, SimpleCResult<T> result) where T : UnityEngine.Object
        {
            // Waiting one frame means the result is never finished when Load returns, so callers
            // must yield on it before reading Result.
            yield return null;
            AssetBundle bundle = GetBundle(abName);
            // A missing bundle and a missing asset end the same way, with one warning naming
            // abName/assetName and an error result.
            T asset = bundle != null ? bundle.LoadAsset<T>(assetName) : null;
            if (asset == null)
            {
                Debug.LogWarning("资源不存在! " + abName + "/" + assetName);
                result.SetError();
                yield break;
            }
            GameObject prefab = asset as GameObject;
            if (prefab != null)
            {
                GameObject go = UnityEngine.Object.Instantiate(prefab);
                go.AddComponent<PrefabToken>();
                // The instance ID is registered under the bundle name; OnPrefabDestroy checks
                // PrefabToken.HasRef with that same name before unloading.
                PrefabToken.AddRef(abName, go.GetInstanceID());
                // From here on, asset is the new instance, not the prefab owned by the bundle.
                asset = go as T;
            }
            result.SetResult(asset);
            result.SetSucceed();
        }

        public CResult<T> Load<T>(string abName, string assetName, Action<T> callback) where T : UnityEngine.Object
        {
            CResult<T> result = Load<T>(abName, assetName);
            // result.Result is read inside the lambda, so the callback sees the loaded object or
            // instance that exists after success.
            God.RunFiber(WhenLoaded(result, () => callback(result.Result)));
            return result;
        }

        public CResult<T> Load<T, P>(string abName, string assetName, Action<T, P> callback, P param) where T : UnityEngine.Object
        {
            CResult<T> result = Load<T>(abName, assetName);
            // param is captured when Load is called and passed unchanged once loading succeeds.
            God.RunFiber(WhenLoaded(result, () => callback(result.Result, param)));
            return result;
        }

        private IEnumerator WhenLoaded(CResult result, Action callback)
        {
            yield return result;
            if (result.IsSucceed)
                callback();
        }

        /// <summary>
        /// 加载AssetBundle中全部T类型的资源(不创建实例).
        /// </summary>
        public CResult<T[]> LoadAll<T>(string abName) where T : UnityEngine.Object
        {
            SimpleCResult<T[]> result = new SimpleCResult<T[]>();
            AssetBundle bundle = GetBundle(abName);
            if (bundle == null)
            {
                Debug.LogWarning("AssetBundle不存在! " + abName);
                result.SetError();
                return result;
            }
            // No instances or PrefabToken references are made here, so these objects never count
            // toward unloading the bundle.
            result.SetResult(bundle.LoadAllAssets<T>());
            result.SetSucceed();
            return result;
        }

        /// <summary>
        /// 交还加载得到的对象:GameObject实例被销毁,其他资源仍归AssetBundle所有.
        /// </summary>
        public void Back(UnityEngine.Object obj)
        {
            if (obj is GameObject)
                UnityEngine.Object.Destroy(obj);
        }

        /// <summary>
        /// PrefabToken销毁时通知,key为AssetBundle名.
        /// </summary>
        public void OnPrefabDestroy(string key)
        {
            AssetBundle bundle;
            if (!PrefabToken.HasRef(key) && bundleMap.TryGetValue(key, out bundle))
            {
                bundleMap.Remove(key);
                // Unload(false) frees the bundle but keeps objects already loaded from it, so
                // assets still in use stay valid.
                bundle.Unload(false);
            }
        }

        public void Dispose()
        {
            foreach (var bundle in bundleMap.Values)
            {
                bundle.Unload(false);
            }
            bundleMap.Clear();
        }

        private AssetBundle GetBundle(string abName)
        {
            AssetBundle bundle;
            if (!bundleMap.TryGetValue(abName, out bundle))
            {
                // For abName "ui/main", the file read is God.Paths.AssetPlatform + "/ui/main".
                bundle = AssetBundle.LoadFromFile(God.Paths.AssetPlatform + "/" + abName);
                if (bundle != null)
                    bundleMap[abName] = bundle;
            }
            return bundle;
        }
    }
}
