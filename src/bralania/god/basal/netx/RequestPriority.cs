/*
 * Integer priority levels for requests: NORMAL is 0 and HIGH is 10.
 */
namespace bralania.god.basal.netx
{
    public static class RequestPriority
    {
        public const int NORMAL = 0;
        public const int HIGH = 10;
    }
}
