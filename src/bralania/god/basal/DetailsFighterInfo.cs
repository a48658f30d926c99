using bralania.god.fighter;

namespace bralania.god.basal
{
	/// <summary>
	/// A fighter shown in the details panel: its model and quality.
	/// </summary>
	public class DetailsFighterInfo
	{
		public FighterModel FighterModel { get; set; }

		public FighterQuality FighterQuality { get; set; }
	}
}
