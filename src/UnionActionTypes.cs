/*
 * Maps each UnionActionType to an ED1 built from its display text; the GetDesc extension returns
 * the V1 of that entry, and an unmapped type makes the dictionary indexer throw
 * KeyNotFoundException.
 */
using System.Collections.Generic;
public static class UnionActionTypes {

	private static Dictionary<UnionActionType, ED1<string>> unionActionTypeDescMap = new Dictionary<UnionActionType, ED1<string>> ()
	{
		{UnionActionType.CHECK, ED1<string>.N("查看资料")},
		{UnionActionType.SECRET, ED1<string>.N("发起私聊")},
		{UnionActionType.KICK, ED1<string>.N("踢出公会")},
		{UnionActionType.APPOINT, ED1<string>.N("任命副会")},
		{UnionActionType.RELIEVE, ED1<string>.N("撤销任命")},
		{UnionActionType.TRANSFER, ED1<string>.N("转让会长")},
	};

	public static string GetDesc(this UnionActionType self) {
		return unionActionTypeDescMap[self].V1;
	}
}
