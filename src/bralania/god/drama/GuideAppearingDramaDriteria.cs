/*
 * Drama trigger that finishes once a specific guide step appears. It returns at once if that step
 * has already started; otherwise it waits for the guide-appearing event carrying the matching
 * guide and step IDs.
 */
using System.Collections;
using bralania.god.basal;

namespace bralania.god.drama
{
	public class GuideAppearingDramaDriteria : DramaCriteria
	{
		private int guideID;
		private int guideStepID;

		private GuideAppearingDramaDriteria(){}

		public static GuideAppearingDramaDriteria Create (int guideID, int guideStepID)
		{
			return new GuideAppearingDramaDriteria()
			{
				guideID = guideID,
				guideStepID = guideStepID
			};
		}

		public override IEnumerator Wait ()
		{
            //如果已经开启，就不等待了
            if (God.GuideManager.CheckStarted(guideID, guideStepID))
            {
                yield break;
            }

		    yield return Catcher.ForEvent<GuideArgs, object>(God.Events.Guide.onGuideAppearing).
				SetValidator(e =>
				{
					// Both IDs must match, so another step of the same guide is ignored.
					if(e.Args.GuideID == guideID && e.Args.GuideStepID == guideStepID)
					{
						return true;
					}
					return false;
				});
		}
	}
}
