/*
 * Fixed request IDs for the system-level LOGIN (1) and RELOGIN (2) calls.
 */
namespace bralania.god.basal
{
	public static class SystemRequestID
	{
	    public const int LOGIN = 1;
	    
	    public const int RELOGIN = 2;
	}
}
