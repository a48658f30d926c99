/*
 * Keeps one Ranking per GodRankType and creates it lazily on first access. It also looks up the
 * configured RankingModel for a type.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;

namespace bralania.god.ranking
{
	class RankingOwner
	{
		private Dictionary<GodRankType, Ranking> rankingMap = new Dictionary<GodRankType, Ranking>();
		public RankingOwner ()
		{
			//intent:构造函数
		}
		/// <summary>
		/// Routes the item into the ranking for its own RankingType, creating that ranking if
		/// needed.
		/// </summary>
		public void AddRankingItem(RankingItem item){
			this.GetRanking(item.RankingType).AddItem(item);
		}
		/// <summary>
		/// Gets the ranking.
		/// </summary>
		/// <returns>The ranking.</returns>
		/// <param name="type">Type.</param>
		public Ranking GetRanking(GodRankType type){
			// Lazily adds an empty Ranking, so callers never receive null for an unseen type.
			if(!this.rankingMap.ContainsKey(type)){
				this.rankingMap.Add(type,new Ranking());
			}
			return this.rankingMap[type];
		}
		/// <summary>
		/// A null comparer is passed through unchanged to Ranking.GetRankingItemList.
		/// </summary>
		public List<RankingItem> GetRankingItemList(GodRankType type,IComparer<RankingItem> comparer = null){
			return this.GetRanking(type).GetRankingItemList(comparer);
		}
		public void ClearRanking(GodRankType type){
			this.GetRanking(type).Clear();
		}
		/// <summary>
		/// Linear scan over all RANK item models. It returns the first one whose GodRankType
		/// matches, or null if none does.
		/// </summary>
		public RankingModel GetRankingModel(GodRankType type){		
			ICollection<RankingModel> rankingModels = DomainUtil.ItemModelOwner.getModelList<RankingModel> (GodItemType.RANK);
			foreach(RankingModel rankingModel in rankingModels){
				if(rankingModel.GodRankType.Equals(type)){
					return rankingModel;
				}
			}
			return null;
		}
	}
}
