/*
 * Drama trigger that waits for the guide-disappeared event and accepts it only when its guide ID
 * and step ID both equal the configured pair.
 */
using System.Collections;
using bralania.god.basal;

namespace bralania.god.drama
{
	public class GuideDisappearedDramaDriteria : DramaCriteria
	{
		private int guideID;
		private int guideStepID;
		
		private GuideDisappearedDramaDriteria(){}
		
		public static GuideDisappearedDramaDriteria Create (int guideID, int guideStepID)
		{
			return new GuideDisappearedDramaDriteria()
			{				
				guideID = guideID,
				guideStepID = guideStepID
			};
		}

		public override IEnumerator Wait ()
		{
			// There is no already-finished check here, so a step that disappeared before Wait
			// started is not seen.
			yield return Catcher.ForEvent<GuideArgs, object>(God.Events.Guide.onGuideDisappeared).
				SetValidator(e =>
				{
					if(e.Args.GuideID == guideID && e.Args.GuideStepID == guideStepID)
					{
						return true;
					}
					return false;
				});
		}
	}
}
