/*
 * Immutable pair of a bubble type and its text. Both are set once in the constructor and read
 * through the two getters.
 */
using bralania.god.battlestage;

namespace bralania.god.basal
{
	/// <summary>
	/// 气泡信息: 气泡类型与文字
	/// </summary>
	public class BubbleInfo
	{
		private BubbleType bubbleType;
		private string content;

		public BubbleInfo(BubbleType bubbleType, string content)
		{
			this.bubbleType = bubbleType;
			this.content = content;
		}

		public BubbleType GetBubbleType()
		{
			return bubbleType;
		}

		public string GetContent()
		{
			return content;
		}
	}
}
