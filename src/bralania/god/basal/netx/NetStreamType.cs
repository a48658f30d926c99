/*
 * Direction of a network stream: IN = 0 and OUT = 1.
 */
namespace bralania.god.basal.netx
{
	public enum NetStreamType
	{
		IN = 0,
		OUT = 1,
	}
}
