/*
 * Loads a view root prefab by asset bundle and name through God.AS, forwarding its result or
 * error, and hands the object back to God.AS on Unload.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.basal {

public class PrefabViewRootLoader : ViewRootLoader {

	private string assetBundleName;
	private string prefabName;
	
	public PrefabViewRootLoader(string assetBundleName, string prefabName) {
		this.assetBundleName = assetBundleName;
		this.prefabName = prefabName;
	}

	public CResult<GameObject> Load() {
		SimpleCResult<GameObject> result = new SimpleCResult<GameObject>();
		God.RunFiber(DoLoad(result), 0);
		return result;
	}

	public void Unload(GameObject viewRoot) {
		God.AS.Back(viewRoot);
	}

	private IEnumerator DoLoad(SimpleCResult<GameObject> result) {
		CResult<GameObject> r = God.AS.Load<GameObject>(assetBundleName, prefabName);
		// Waits for the asset load; on failure the result carries no object.
		yield return r;
		if(r.IsSucceed){
			result.SetResult(r.Result);
			result.SetSucceed();
		}else{
			result.SetError();
		}
	}

}

}
