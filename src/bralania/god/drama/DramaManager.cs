/*
 * Runs a sequence of drama groups in index order and stores progress in a remote record. Start
 * builds the group at the saved index and runs a fiber that waits for its criteria. The callback
 * then runs the group's action in a second fiber, and when it ends NextDrama advances the index,
 * saves, and starts the next group if one exists. Skip stops whichever fiber is running and
 * advances the same way.
 */
using bralania.god.basal;
using bralania.god.common;
using System;

namespace bralania.god.drama
{
	public class DramaManager
	{
		private DramaGroupModelOwner modelOwner;

		private DramaGroup currGroup;

		private DramaManager.DramaRemoteData data;

		private uint waitID;

		private uint actionID;

		private DramaManager()
		{
			this.Init();
		}

		private void Init()
		{
			this.modelOwner = God.GetDomain<DramaGroupModelOwner>();
			this.data = DramaManager.DramaRemoteData.Load();
			// If the last session stopped mid-action, that group counts as played: a saved index 3
			// with IsInAction true resumes at group 4.
			if (this.data.IsInAction)
			{
				this.data.LastGroupIndex++;
				this.data.IsInAction = false;
				this.data.Save();
			}
		}

		public static DramaManager Create()
		{
			return new DramaManager();
		}

		public void Start()
		{
			if (this.modelOwner.HasGroup(this.data.LastGroupIndex))
			{
				DramaGroupModel group = this.modelOwner.GetGroup(this.data.LastGroupIndex);
				this.currGroup = DramaGroup.Create(group);
				this.StartGroup();
			}
		}

		public bool First
		{
			get
			{
				return this.data.IsFirst();
			}
		}

		public int CurrGroupIndex
		{
			get
			{
				return this.data.LastGroupIndex;
			}
		}

		public void Skip()
		{
			// A zero ID means that fiber is not running, so only live fibers are stopped.
			if (this.waitID != 0u)
			{
				God.StopFiber(this.waitID);
				this.waitID = 0u;
			}
			if (this.actionID != 0u)
			{
				God.StopFiber(this.actionID);
				this.currGroup.Skip();
				this.actionID = 0u;
			}
			God.ViewManager.CloseView(ViewKeys.SKIP_BOX);
			this.NextDrama();
		}

		private void StartGroup()
		{
			this.waitID = God.RunFiber(this.currGroup.WaitCriterias(new Action<DramaGroup>(this.WaitCriteriasCallback)), 0f);
		}

		private void WaitCriteriasCallback(DramaGroup drama)
		{
			this.waitID = 0u;
			this.actionID = God.RunFiber(this.DoDramaGroupAction(), 0f);
		}

		private System.Collections.IEnumerator DoDramaGroupAction()
		{
			// The flag is saved before the action starts, so an interrupted session passes over
			// this group on the next load.
			this.data.IsInAction = true;
			this.data.Save();
			yield return this.currGroup.Action();
			this.actionID = 0u;
			this.NextDrama();
			yield break;
		}

		private void NextDrama()
		{
			// When no group exists at the new index, currGroup stays null and the sequence ends.
			this.data.LastGroupIndex++;
			this.data.IsInAction = false;
			this.data.Save();
			this.currGroup = null;
			if (this.modelOwner.HasGroup(this.data.LastGroupIndex))
			{
				DramaGroupModel group = this.modelOwner.GetGroup(this.data.LastGroupIndex);
				this.currGroup = DramaGroup.Create(group);
				this.StartGroup();
			}
		}

		private class DramaRemoteData
		{
			/// <summary>
			/// Load clears this after reading a stored record, so First is true only when no record
			/// existed.
			/// </summary>
			private bool first = true;

			public int LastGroupIndex { get; set; }

			public bool IsInAction { get; set; }

			public DramaRemoteData()
			{
				this.LastGroupIndex = 0;
				this.IsInAction = false;
			}

			public bool IsFirst()
			{
				return this.first;
			}

			public static DramaManager.DramaRemoteData Load()
			{
				// Without a stored record, progress starts at group 0 and not in action.
				if (God.RemoteDBManager.HasRemoteDB(RemoteDBType.DRAMA))
				{
					string remoteDB = God.RemoteDBManager.GetRemoteDB(RemoteDBType.DRAMA);
					DramaManager.DramaRemoteData dramaRemoteData = JsonUtil.ToObject<DramaManager.DramaRemoteData>(remoteDB);
					dramaRemoteData.first = false;
					return dramaRemoteData;
				}
				return new DramaManager.DramaRemoteData();
			}

			public void Save()
			{
				string json = JsonUtil.ToJson(this);
				God.RemoteDBManager.ChangeRemoteDB(RemoteDBType.DRAMA, json);
			}
		}
	}
}
