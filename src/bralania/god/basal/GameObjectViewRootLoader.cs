/*
 * Wraps an existing GameObject as a view root: Load activates and returns that same object, and
 * Unload leaves it untouched.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.basal {

public class GameObjectViewRootLoader : ViewRootLoader {

	private GameObject gameObject;

	public GameObjectViewRootLoader(GameObject gameObject) {
		this.gameObject = gameObject;
	}

	public CResult<GameObject> Load() {
		SimpleCResult<GameObject> result = new SimpleCResult<GameObject>();
		God.RunFiber(DoLoad(result), 0);
		return result;
	}

	public void Unload(GameObject viewRoot) {
	}

	private IEnumerator DoLoad(SimpleCResult<GameObject> result) {
		// Yielding once before activating defers completion to a later fiber step.
		yield return null;
		gameObject.SetActive(true);
		result.SetResult(gameObject);
		result.SetSucceed();
	}

}

}
