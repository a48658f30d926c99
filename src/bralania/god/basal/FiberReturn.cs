/*
 * Carries one value that a fiber yields to set its own return value; FiberDriver hands it to
 * SetReturn without waiting a frame.
 */
namespace bralania.god.basal
{
    public class FiberReturn
    {
        private object returnObj;

        private FiberReturn()
        {
        }

        public static FiberReturn Create(object obj)
        {
            return new FiberReturn()
            {
                returnObj = obj
            };
        }

        public object ReturnObj { get { return returnObj; } }
    }
}
