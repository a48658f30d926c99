// Stands in for HOTween's Holoville.HOTween.Core.TweenDelegate: the callback types a tween calls.
namespace Holoville.HOTween.Core
{
    public class TweenDelegate
    {
        public delegate void TweenCallback();

        public delegate void TweenCallbackWParms(TweenEvent p_callbackData);
    }
}
