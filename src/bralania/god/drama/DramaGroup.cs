using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.drama
{

	/// <summary>
	/// Wraps one group model and plays its dramas in order once every group criteria has been met.
	/// </summary>
	public class DramaGroup : IDisposable
	{
		private DramaGroupModel model;
		private LinkedList<Drama> dramaQueue;

		private DramaGroup (){}

		public static DramaGroup Create(DramaGroupModel model)
		{
			return new DramaGroup
			{
				model = model
			};
		}

		public int ID{
			get{
				return model.ID;
			}
		}

		public string Desc{
			get{
				return model.Desc;
			}
		}

		/// <summary>
		/// With no criteria the callback fires at once; otherwise each criteria waits in its own
		/// joined fiber and the last one to finish fires it.
		/// </summary>
		public IEnumerator WaitCriterias(Action<DramaGroup> callback)
		{
			if(model.CriteriaInfoList == null || model.CriteriaInfoList.Count == 0)
			{
				callback(this);
				yield break;
			}
			
			// A set of criteria objects, so the group is ready only when the set has drained to
			// empty.
			var criteriaSet = new HashSet<DramaCriteria>();
			foreach(var criteriaInfo in model.CriteriaInfoList)
			{
				var criteria = criteriaInfo.CreateCriteria();
				criteriaSet.Add(criteria);
			}
			
			// The loop iterates a copy because the fibers remove entries from the set while it is
			// still being walked.
			var criteriaList = new List<DramaCriteria>(criteriaSet);
			foreach(var criteria in criteriaList)
			{
				yield return FiberJoin.Create(WaitCriteria(criteria, criteriaSet, callback));
			}
		}
		
		private IEnumerator WaitCriteria(DramaCriteria criteria, HashSet<DramaCriteria> criteriaSet, Action<DramaGroup> callback)
		{
			yield return criteria.Wait();
			
			// Removing first and then testing the count means the callback runs exactly once,
			// after the last criteria completes.
			criteriaSet.Remove(criteria);
			
			if(criteriaSet.Count == 0)
			{
				callback(this);
			}
		}

		public IEnumerator Action()
		{
			var dramaModelOwner = God.GetDomain<DramaModelOwner>();
			var dramaModelList = dramaModelOwner.GetModelsByGroupID(model.ID);
			// A group with no dramas still raises onAfterGroup, so listeners waiting on the group
			// are released.
			if(dramaModelList == null)
			{
				God.Events.Drama.onAfterGroup.Trigger(this, null);
				yield break;
			}

			dramaQueue = new LinkedList<Drama>();
			foreach(var dramaModel in dramaModelList)
			{
				// Dramas whose lord gender does not match the player's gender are left out of the
				// queue.
				if(dramaModel.CheckLordGender(DomainUtil.Player.Gender))
				{
					var drama = Drama.Create(dramaModel, ID);
					dramaQueue.AddLast(drama);
				}
			}

			//是否可以被跳过
			if(model.CanBeSkipped)
			{
				God.ViewManager.OpenView(ViewKeys.SKIP_BOX, null);
			}

			while(dramaQueue.Count > 0)
			{
				// The drama stays at the head of the queue until it has finished, so Skip also
				// covers the drama now running.
				var drama = dramaQueue.PeekFirst();
				yield return drama.WaitCriterias();
				yield return drama.Action();
				God.Events.Drama.onAfterDrama.Trigger(drama, null);
				dramaQueue.RemoveFirst();
			}
			//是否可以被跳过
			if(model.CanBeSkipped)
			{
				God.ViewManager.CloseView(ViewKeys.SKIP_BOX);
			}

			God.Events.Drama.onAfterGroup.Trigger(this, null);
		}
		
		public void Skip()
		{
			// Skip assumes Action has already built the queue; it skips every drama still queued
			// and raises the same events a normal run would.
			foreach(var drama in dramaQueue)
			{
				drama.Skip();
				God.Events.Drama.onAfterDrama.Trigger(drama, null);
			}

			God.Events.Drama.onAfterGroup.Trigger(this, null);
		}

		public void Dispose()
		{
			model = null;
			dramaQueue = null;
		}
	}
}
