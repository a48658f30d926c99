/*
 * Union applicant data: a BasePlayer with one settable integer rank.
 */
using bralania.god.basal;
namespace bralania.god.union
{
	// 公会的申请者
	class UnionApplicantPlayer : BasePlayer
	{
		public UnionApplicantPlayer () : base()
		{
		}
		
		// 斗技场当前排名
		public int ColoseoRank {
			get;
			set;
		}
	}
}
