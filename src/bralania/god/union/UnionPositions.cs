/*
 * Maps each union position to a display label once, in the static constructor, and exposes the
 * label through the GetDesc extension.
 */
using bralania.god.basal;
using System.Collections.Generic;

namespace bralania.god.union
{
	public static class UnionPositions
	{
		private static Dictionary<UnionPosition, ED1<string>> unionPositionDescMap;

		static UnionPositions ()
		{
			Dictionary<UnionPosition, ED1<string>> map = new Dictionary<UnionPosition, ED1<string>> ();
			map.Add (UnionPosition.CHAIRMAN, ED1<string>.N ("会长"));
			map.Add (UnionPosition.VICE_CHAIRMAN, ED1<string>.N ("副会长"));
			map.Add (UnionPosition.MEMBER, ED1<string>.N ("成员"));
			map.Add (UnionPosition.NON_UNION, ED1<string>.N ("非成员"));
			unionPositionDescMap = map;
		}

		public static string GetDesc (this bralania.god.union.UnionPosition self)
		{
			// A position with no entry in the map throws KeyNotFoundException.
			return unionPositionDescMap [self].V1;
		}
	}
}
