namespace bralania.god.basal
{
	/// <summary>
	/// 游戏中使用的序列帧动画(NGUI UISpriteAnimation)
	/// </summary>
	public class GodUISpriteAnimation : UISpriteAnimation
	{
	}
}
