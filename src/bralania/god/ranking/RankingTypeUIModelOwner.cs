/*
 * Maps each GodRankType to its RankingTypeUIModel. Adding a model for an existing type overwrites
 * the earlier one.
 */
using System;
using bralania.core;
using bralania.god.basal;

namespace bralania.god.ranking
{
	class RankingTypeUIModelOwner
	{
		private System.Collections.Generic.Dictionary<GodRankType,RankingTypeUIModel> modelMap = new System.Collections.Generic.Dictionary<GodRankType, RankingTypeUIModel> ();
		public RankingTypeUIModelOwner ()
		{
			
		}
		public void AddModel(GodRankType type,RankingTypeUIModel model){
			// The indexer assignment replaces any earlier model for the type instead of throwing
			// on a duplicate.
			this.modelMap [type] = model;
		}
		/// <summary>
		/// Gets the model.
		/// </summary>
		/// <returns>The model.</returns>
		/// <param name="type">Type.</param>
		public RankingTypeUIModel GetModel(GodRankType type){
			// Throws KeyNotFoundException if no model was added for the type.
			return this.modelMap [type];
		}
	}
}
