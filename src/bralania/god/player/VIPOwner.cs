/*
 * Holds the player's VIP level, experience and experience cap, the static VIP level models keyed
 * by level, and which VIP panel tab to show. Update replaces all three values and then triggers
 * the VIP-owner-changed event, which the VIP panel uses to redraw. OpenVIPView sets the tab before
 * opening the panel, so the panel's first draw uses it.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.server;
using bralania.god.fighter;

namespace bralania.god.player
{
    public class VIPOwner
    {
		public void AddVipLevelModel(VIPLevelModel model)
		{
			if (!this.vipLevelModelMap.ContainsKey(model.Level))
			{
				this.vipLevelModelMap[model.Level] = model;
			}
        }

		public int MaxVIPLevel
		{
			get
			{
				// This is the number of stored models, not the highest level key; for example,
				// models for levels 0 to 15 give 16.
				return vipLevelModelMap.Values.Count;
			}
		}

		#region InnerViewService
		private int selectedVIPLevel;

		public int SelectedVIPLevel
		{
			get
			{
				return this.selectedVIPLevel;
			}

			set
			{
				this.selectedVIPLevel = value;
			}
		}

		public VIPLevelModel SelectedModel
		{
			get
			{
				// Throws KeyNotFoundException when the selected level has no model; GetCurVIPLevel
				// likewise needs a model for Level.
				return this.vipLevelModelMap[this.selectedVIPLevel];
			}
		}
		#endregion

        #region OuterViewService

        private VIPViewType viewType = VIPViewType.CHARGE;

        private Dictionary<int, VIPLevelModel> vipLevelModelMap
            = new Dictionary<int, VIPLevelModel>();

        public VIPLevelModel GetCurVIPLevel()
		{
			return this.vipLevelModelMap[this.Level];
        }

        public void Update(int level, int exp, int maxExp)
        {
            this.Level = level;
            this.Exp = exp;
            this.MaxExp = maxExp;
            PlayerEventsEX.GetPlayerEvents(God.Context).onVIPOwnerChanged.Trigger(
                this, new EventArgs());
        }

        public int Level
        {
            get;
            private set;
        }

        public int Exp
        {
            get;
            private set;
        }

        public int MaxExp
        {
            get;
            private set;
        }

        public void OpenVIPView(VIPViewType type)
        {
            viewType = type;
            God.ViewManager.OpenView( ViewKeys.VIP_VIEW ,null);
        }
        
        public VIPViewType VIPViewType
        {
            get { return viewType; }
            set { viewType = value; }
        }
        #endregion
    }
}
