/*
 * Declares icon lookups by item model or item ID. The UISprite overloads take a sprite and return
 * a UISprite; the others return GameObjects.
 */
using UnityEngine;

namespace bralania.god.basal
{
	/// <summary>
	/// 游戏图标管理器(God.IconManager, 由 GodIconManager 实现)
	/// </summary>
	public interface IconManager
	{
		GameObject GetIcon(ItemModel model);

		UISprite GetStageSkillIcon(UISprite sprite, int itemID);

		UISprite GetUIIcon(UISprite sprite, int itemID);

		UISprite GetUIIcon(UISprite sprite, ItemModel model);

		GameObject GetUIIcon(int itemID, int width, int height, int depth);

		void ChangeIconColor(GameObject icon, Color color);
	}
}
