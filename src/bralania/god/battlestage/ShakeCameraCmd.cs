using System.Collections;
using bralania.god.skill;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Shakes the battle camera: NumberOfShakes swings, each ShakeAmount (and RotationAmount in
	/// degrees) wide, Speed swings a second, each swing Decay times the one before; Distance pulls
	/// the camera back along z while it shakes. The camera ends where it started.
	/// </summary>
	public class ShakeCameraCmd : TimeoutCmd
	{
		private ShakeInfo shakeInfo;

		protected ShakeCameraCmd (int delay, int timeout, ShakeInfo shakeInfo) : base (delay, timeout)
		{
			this.shakeInfo = shakeInfo;
		}

		public static ShakeCameraCmd Create (int delay, int timeout, ShakeInfo shakeInfo)
		{
			return new ShakeCameraCmd (delay, timeout, shakeInfo);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			Camera camera = battlefield.Root.Camera;
			if (camera == null || shakeInfo.NumberOfShakes <= 0) {
				yield break;
			}
			Transform t = camera.transform;
			Vector3 originPos = t.localPosition;
			Quaternion originRot = t.localRotation;
			float speed = shakeInfo.Speed > 0 ? shakeInfo.Speed : 1f;
			float swing = 1f / speed;
			float amount = 1f;
			for (int i = 0; i < shakeInfo.NumberOfShakes; i++) {
				float dir = (i % 2 == 0) ? 1f : -1f;
				Vector3 offset = shakeInfo.ShakeAmount * (amount * dir);
				offset.z -= shakeInfo.Distance * amount;
				t.localPosition = originPos + offset;
				t.localRotation = originRot * Quaternion.Euler (shakeInfo.RotationAmount * (amount * dir));
				yield return new WaitForSeconds (swing);
				amount *= shakeInfo.Decay;
			}
			t.localPosition = originPos;
			t.localRotation = originRot;
		}
	}
}
