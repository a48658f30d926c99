// Stands in for HOTween's TweenEvent: what a callback with parameters gets: the parameters given with
// the callback.
namespace Holoville.HOTween
{
    public class TweenEvent
    {
        private readonly object[] callbackParms;

        internal TweenEvent(object[] parms)
        {
            callbackParms = parms;
        }

        public object[] parms
        {
            get { return callbackParms; }
        }
    }
}
