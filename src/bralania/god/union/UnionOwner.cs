/*
 * Keeps the client-side state of the player's own union: its header values, the member map, the
 * build and applicant lists, the player's own position and a dismissal countdown. SetDismissTime
 * starts a fiber running CountDown. CountDown subtracts elapsed server time from the remaining
 * dismiss time about once a second and triggers onFinishCountDown when that time reaches zero or
 * below. Member changes go through UpdateUnionMember, which inserts or replaces by player ID, and
 * RemoveUnionMemeber, which also lowers MemberNum and raises onChangedUnionInfoDomain.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.union
{
	internal class UnionOwner
	{
		public long UnionID{ get; set; }
		public string UnionName{ get; set; }
		public string ChairmanName{ get; set; }
		public int Level{ get; set; }
		public int BuildExp{ get; set; }
		public int MaxBuildExp{ get; set; }
		public int Rank{ get; set; }
		public string Notice{ get; set; }
		/// <summary>
		/// 开始时间
		/// </summary>
		private long lastTime;
		/// <summary>
		/// 解散时间
		/// </summary>
		private long dismissTime;

		/// <summary>
		/// Handle of the running countdown fiber; 0 means none is tracked, which is the value
		/// StopCoroutine tests for.
		/// </summary>
		private uint coroutineID;

		/// <summary>
		/// Any fiber started by an earlier call is stopped first, so only one countdown runs at a
		/// time; a time of 0 or less leaves none running, and onFinishCountDown is then not raised.
		/// </summary>
		public void SetDismissTime(long time) {
			lastTime = GodClock.GetServerTime ();
			this.dismissTime = time;
			StopCoroutine ();
			if (dismissTime > 0) {
				coroutineID = God.RunFiber (CountDown (), 0);
			}
		}
			
		private IEnumerator CountDown () {
			while (dismissTime > 0) {
				long nowTime = GodClock.GetServerTime ();
				// Subtracts the server time actually elapsed rather than a fixed second, so a late
				// tick still counts in full. With dismissTime 5000, lastTime 1000 and now 2500,
				// dismissTime becomes 3500. The value may end below zero.
				dismissTime -= nowTime - lastTime;
				lastTime = nowTime;
				yield return new WaitForSeconds (1f);
			}
			UnionEventsEx.GetUnionEvents (God.Context).onFinishCountDown.Trigger (this, null);
		}

		private void StopCoroutine() {
			if (coroutineID > 0) {
				God.StopFiber (coroutineID);
				coroutineID = 0;
			}
		}

		public long GetDismissTime() {
			return this.dismissTime;
		}

		/// <summary>
		/// 自动通过战力
		/// </summary>
		/// <value>The auto accept power.</value>
		public int AutoAcceptPower{ get; set; }
		/// <summary>
		/// 自动通过
		/// </summary>
		/// <returns><c>true</c>, if auto accept was ised, <c>false</c> otherwise.</returns>
		public bool IsAutoAccept () {
			// Only -1 means off; any other value, 0 included, counts as auto accept.
			return AutoAcceptPower != -1 ? true : false;
		}
		/// <summary>
		/// 军团人数
		/// </summary>
		/// <value>The max member number.</value>
		public int MaxMemberNum{ get; set; }
		public int MemberNum{ get; set; }

		public ActionResult FeastCost{ get; set; }

		public bool IsOpenFeast{ get; set; }
		public bool IsRewardedFeast{ get; set; }
		public bralania.god.ranking.RankingItem SeachRankingItem{ get; set; }

		private Dictionary<long, UnionMemberInfo> unionMemberMap;
		private List<UnionBuildModel> unionBuildModelList;
		private List<UnionApplicantPlayer> unionApplicantPlayerList;

		public UnionOwner ()
		{
			unionMemberMap = new Dictionary<long, UnionMemberInfo>();
			unionBuildModelList = new List<UnionBuildModel>();
			unionApplicantPlayerList = new List<UnionApplicantPlayer>();
		}

		public void ClearUnionMemberMap() {
			unionMemberMap.Clear();
		}

		public void SetApplicantPlayer(UnionApplicantPlayer unionApplicantPlayer) {
			unionApplicantPlayerList.Add(unionApplicantPlayer);
		}

		public List<UnionApplicantPlayer> GetUnionApplicantPlayerList() {
			return unionApplicantPlayerList;
		}

		/// <summary>
		/// Scans the whole list and keeps the last match, so at most one entry is removed per call;
		/// an unknown ID changes nothing.
		/// </summary>
		public void RemoveApplicant (long playerID) {
			UnionApplicantPlayer unionApplicantPlayer = null;
			foreach (UnionApplicantPlayer player in unionApplicantPlayerList) {
				if (playerID == player.PlayerID) {
					unionApplicantPlayer = player;
				}
			}
			if (unionApplicantPlayer != null) {
				unionApplicantPlayerList.Remove(unionApplicantPlayer);
			}
		}

		public bool HasApplicant () {
			return unionApplicantPlayerList.Count > 0 && (SelfIsChairMan() || SelfIsViceChairMan());
		}

		public void SetUnionBuildModel(UnionBuildModel model) {
			unionBuildModelList.Add(model);
		}

		public List<UnionBuildModel> GetUnionBuildModelList() {
			return unionBuildModelList;
		}

		private void SetUnionMemeber(UnionMemberInfo unionMember) {
			// Dictionary.Add throws on a duplicate player ID, which is why it is reached only
			// through UpdateUnionMember after a HasMember check.
			unionMemberMap.Add(unionMember.PlayerID, unionMember);
		}

		/// <summary>
		/// 用于更新单个的军团成员
		/// </summary>
		/// <param name="unionMember">Union member.</param>
		public void UpdateUnionMember(UnionMemberInfo unionMember) {
			// Replaces an existing entry or adds a new one; MemberNum is left as it is either way.
			if (HasMember(unionMember.PlayerID)) {
				unionMemberMap[unionMember.PlayerID] = unionMember;
			} else {
				SetUnionMemeber(unionMember);
			}
		}
			
		public void RemoveUnionMemeber(long playerID) {
			if (HasMember(playerID)) {
				unionMemberMap.Remove(playerID);
				MemberNum -= 1;
				UnionEventsEx.GetUnionEvents(God.Context).onChangedUnionInfoDomain.Trigger(this, null);
			}
		}

		/// <summary>
		/// Builds fresh lists on each call: the player's own entry comes first, then every other
		/// member ordered by Compare.
		/// </summary>
		public List<UnionMemberInfo> GetUnionMemberInfoList() {
			List<UnionMemberInfo> unionList = new List<UnionMemberInfo>();
			List<UnionMemberInfo> newList = new List<UnionMemberInfo>();
			foreach (UnionMemberInfo info in unionMemberMap.Values) {
				if (info.IsMyself()) {
					unionList.Add(info);
				}
			}
			foreach (UnionMemberInfo info in unionMemberMap.Values) {
				if (!info.IsMyself()) {
					newList.Add(info);
				}
			}
	
			newList.Sort(Compare);
			foreach (UnionMemberInfo info in newList) {
				unionList.Add(info);
			}
			return unionList;
		}
			
		/// <summary>
		/// Orders descending by Level, then VipLevel, then UnionContribution, by returning b minus
		/// a. For a.Level 10 and b.Level 12 the result is 2, so b comes first; when all three tie
		/// it returns 0.
		/// </summary>
		int Compare (UnionMemberInfo a, UnionMemberInfo b) {
  
			if(b.Level == a.Level ){
				if(b.VipLevel == a.VipLevel ){
					if(b.UnionContribution != a.UnionContribution){
						return (int)b.UnionContribution - (int)a.UnionContribution;	
					}
				}else{
					return b.VipLevel - a.VipLevel;
				}
			}
			return (int)(b.Level - a.Level);
		}

		public bool HasMember(long playerID) {
			return unionMemberMap.ContainsKey(playerID);
		}
			
		public bool SelfIsChairMan () {
			return this.UnionPosition == UnionPosition.CHAIRMAN;
		}

		public bool SelfIsViceChairMan () {
			return this.UnionPosition == UnionPosition.VICE_CHAIRMAN;
		}
			
		public UnionPosition UnionPosition { get; set; }

		public int GetSelfContributionValue () {
			NumberResource resource = DomainUtil.ResourceOwner.GetResourceByType (ResourcesType.UNION_CONTRIBUTION);
			return resource.Number;
		}

		public long GetTotalContributionValue () {
			NumberResource resource = DomainUtil.ResourceOwner.GetResourceByType (ResourcesType.UNION_CONTRIBUTION);
			return resource.AddUpNumber;
		}
	}
}
