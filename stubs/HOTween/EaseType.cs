// Stands in for HOTween's EaseType and LoopType: how a tween's time runs, and how its loops repeat.
namespace Holoville.HOTween
{
    public enum EaseType
    {
        Linear,
        EaseInQuad,
        EaseOutQuad,
        EaseInOutQuad,
        EaseInQuint,
        EaseOutQuint,
        EaseInOutQuint,
    }

    public enum LoopType
    {
        /// <summary>Each loop runs from the start again.</summary>
        Restart,
        /// <summary>Loops run forward and back in turn.</summary>
        Yoyo,
    }
}
