/*
 * Listens for successful replies to GetTotemSecretInfo and copies the returned spaceTime into
 * TotemSecretOwner. The panel reads that value for its cooldown display.
 */
using UnityEngine;
using bralania.god.server;
using bralania.god.basal;
using dto;

namespace bralania.god.totemsecret
{
	class TotemSecretSOHandler : SOHandler
	{
		protected override void OnInit ()
		{
			AddListen(TotemSecretService.OPERATION_ID_GetTotemSecretInfo, GetTotemSecretInfoHandler, SOListenType.SUCCEED);
		}

		/// <summary>
		/// 获得守护
		/// </summary>
		/// <param name="response">Response.</param>
		private void GetTotemSecretInfoHandler(GodResponse response){
			// Checked again even though the listener is registered for successes only.
			if(response.Succeed){
				TotemSecretDTO dto = response.GetDTO<TotemSecretDTO>();
				DomainUtil.TotemSecretOwner.SetSpaceTime(dto.spaceTime);
			}
		}
	}
}
