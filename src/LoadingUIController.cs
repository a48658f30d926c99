/*
 * Animates a loading bar over a given time and moves a sprite along with it, returning a result
 * that completes once the time is used up. Each run follows a randomised two-speed curve: it fills
 * fast up to a random point, then more slowly to the end.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using bralania.god.basal;

public class LoadingUIController : MonoBehaviour {

	public GameObject anime;
	public GameObject infoLabel;
	public GameObject loadingBar;
	UIProgressBar pBar;
	/// <summary>
	/// The sprite's x runs from -500 at empty to 370 at full, since -500 + 870 = 370.
	/// </summary>
	int startX = -500;
	int progressWidth = 870;
	
	// Use this for initialization
	void Start () {
		pBar = loadingBar.GetComponent<UIProgressBar>();
	}

	public CResult Run(float defTime, int count = 1){
		var result = new SimpleCResult();
		God.RunFiber(DoRunAll(defTime, count, result));
		return result;
	}

	IEnumerator DoRunAll(float defTime, int count, SimpleCResult result) {
		// The time is split evenly; for example, 6 s with count 3 gives three runs of 2 s each.
		var subTime = defTime / count;
		for(var i = 0; i < count; ++i){
			yield return DoRunOne(subTime);
		}
		result.SetSucceed();
	}

	IEnumerator DoRunOne(float defTime){

		var speedUpRatio = Random.Range(0.55f, 0.9f);
		var speedUpMultiple = Random.Range(1.5f, 2f);
		// Example: ratio 0.8 and multiple 2 give a threshold of 0.4, so eased time 0.4 shows 0.8
		// and the remaining 0.6 of eased time covers the last 0.2.
		var speedUpThreshold = speedUpRatio / speedUpMultiple;

		var now = Time.unscaledTime;
		var startTime = now;
		var destTime = startTime + defTime;
		while(now < destTime){

			// The loop yields before each update and exits once unscaled time reaches destTime, so
			// the last value set comes from a time just before the end.
			yield return null;

			var value = Mathf.SmoothStep(0, 1, Mathf.InverseLerp(startTime, destTime, now));
			if(value <= speedUpThreshold){
				SetProgress(value * speedUpMultiple);
			}else{
				var t = (value - speedUpThreshold) / (1 - speedUpThreshold);
				SetProgress(speedUpRatio + t * (1 - speedUpRatio));
			}

			now = Time.unscaledTime;
		}
	}

	void SetProgress(float v){
		// Clamping keeps both the bar and the sprite inside their track.
		v = Mathf.Clamp(v, 0, 1);
		pBar.value = v;

		var pos = anime.transform.localPosition;
        pos.x = startX + (v*progressWidth);
        anime.transform.localPosition = pos;
	}
}
