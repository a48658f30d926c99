/*
 * Same lookup as UnionActionTypes, for UnionActivityType: GetDesc returns the V1 of the mapped
 * entry and throws KeyNotFoundException for an unmapped type.
 */
using System.Collections.Generic;
public static class UnionActivityTypes {

	private static Dictionary<UnionActivityType, ED1<string>> unionActivityTypeDescMap = new Dictionary<UnionActivityType, ED1<string>> ()
	{
		{UnionActivityType.UNION_FEAST, ED1<string>.N("公会盛宴")},
		{UnionActivityType.UNION_WAR, ED1<string>.N("公会城堡战")}
	};

	public static string GetDesc(this UnionActivityType self) {
		return unionActivityTypeDescMap[self].V1;
	}
}
