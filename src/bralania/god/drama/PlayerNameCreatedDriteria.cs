/*
 * Drama trigger that completes on the player's next successful name creation event, accepting any
 * occurrence because it sets no validator.
 */
using System.Collections;
using bralania.god.basal;

namespace bralania.god.drama
{
	public class PlayerNameCreatedDriteria : DramaCriteria
	{
        private PlayerNameCreatedDriteria(){}

        public static PlayerNameCreatedDriteria Create()
		{
            var obj = new PlayerNameCreatedDriteria();
            return obj;
		}

		public override IEnumerator Wait ()
		{
			yield return Catcher.ForEvent<System.EventArgs, object>(PlayerEventsEX.GetPlayerEvents(God.Context).onCreateNameSucc);
		}
	}
}
