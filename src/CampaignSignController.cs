using UnityEngine;
using bralania.god.campaign;

/// <summary>
/// The sign over the level node the player is at; it draws just above its node.
/// </summary>
public class CampaignSignController : MonoBehaviour {

	public UISprite signSprite;

	public CampaignLevelsModel Model { get; set; }

	/// <summary>
	/// The node's depth; the sign draws two above it, over the node's effect.
	/// </summary>
	public int Depth {
		get { return signSprite.depth - 2; }
		set { signSprite.depth = value + 2; }
	}
}
