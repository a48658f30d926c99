/*
 * Drama criteria data: type, parameter, and a factory that creates the criteria.
 */
namespace bralania.god.drama
{
	public interface DramaCriteriaInfo
	{
        DramaCriteriaType Type { get;}
        DramaCriteriaParam Param { get; }
	    DramaCriteria CreateCriteria();
	}
}
