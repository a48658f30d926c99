/*
 * Stores castle models by Index for lookup by UnionWarCastleInfo; GetCastleModel returns null for
 * an unknown index.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.union
{
	internal class UnionWarModelOwner
	{
		public UnionWarModelOwner ()
		{

		}

		private Dictionary<int, UnionWarCastleModel> castleMap = new Dictionary<int, UnionWarCastleModel> ();

		public void AddCastleModel (UnionWarCastleModel model)
		{
			// Dictionary.Add throws if a model with the same Index was already added.
			castleMap.Add (model.Index, model);
		}

		public UnionWarCastleModel GetCastleModel (int index)
		{
			if (castleMap.ContainsKey (index)) {
				return castleMap [index];
			}
			return null;
		}

		public List<UnionWarCastleModel> GetCastleModelList ()
		{
			// Returns a new list in dictionary enumeration order, not sorted by Index.
			List<UnionWarCastleModel> list = new List<UnionWarCastleModel> ();
			foreach (UnionWarCastleModel model in castleMap.Values) {
				list.Add (model);
			}
			return list;
		}

		public int CastleCount {
			get {
				return castleMap.Count;
			}
		}
	}
}
