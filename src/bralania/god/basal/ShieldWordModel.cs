/*
 * Holds the blocked words as one settable string array.
 */
namespace bralania.god.basal
{
	/// <summary>
	/// 屏蔽字(ShieldWordConfig)
	/// </summary>
	public class ShieldWordModel
	{
		public string[] WordArray { get; set; }
	}
}
