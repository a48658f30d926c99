/*
 * Update counts frames and unscaled time, and OnGUI draws the last computed text on each GUI pass.
 */
using UnityEngine;

namespace bralania.god.main {
	/// <summary>
	/// 在屏幕左上角显示帧率，每秒刷新一次
	/// </summary>
	public class FPSCounter : MonoBehaviour {
		private const float INTERVAL = 1f;

		private int frames;
		private float elapsed;
		private string text = string.Empty;

		void Update() {
			frames++;
			elapsed += Time.unscaledDeltaTime;
			if (elapsed >= INTERVAL) {
				// For example, 58 frames over 1.02 s gives 56.9, which shows as FPS:57.
				text = "FPS:" + Mathf.RoundToInt(frames / elapsed);
				frames = 0;
				elapsed = 0;
			}
		}

		void OnGUI() {
			GUI.Label(new Rect(10, 10, 100, 20), text);
		}
	}
}
