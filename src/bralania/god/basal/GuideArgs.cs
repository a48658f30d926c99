/*
 * Carries a guide ID and a step ID. The private constructor and private setters mean values come
 * only from Create and never change afterwards.
 */
namespace bralania.god.basal
{
	/// <summary>
	/// 引导事件参数: 引导ID与引导步骤ID
	/// </summary>
	public class GuideArgs
	{
		private GuideArgs(int guideID, int guideStepID)
		{
			GuideID = guideID;
			GuideStepID = guideStepID;
		}

		public static GuideArgs Create(int guideID, int guideStepID)
		{
			return new GuideArgs(guideID, guideStepID);
		}

		public int GuideID { get; private set; }

		public int GuideStepID { get; private set; }
	}
}
