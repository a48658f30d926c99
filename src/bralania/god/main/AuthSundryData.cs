/*
 * Holds the login screen's UI objects passed in at construction: the current-entry container,
 * entry button, entry list container, login-state container and its label. Dispose only drops
 * these references and destroys no objects. After Dispose the properties return null, and
 * CurrEntryController throws because it calls GetComponent on the container.
 */
using System;
using UnityEngine;

namespace bralania.god.main {

	public class AuthSundryData : IDisposable {
		
		private GameObject currEntryContainer;
		public GameObject CurrEntryContainer { get { return currEntryContainer; } }
		
		/// <summary>
		/// Looked up with GetComponent on every access rather than cached, so it reflects whatever
		/// component the container holds at that time.
		/// </summary>
		public CurrEntryController CurrEntryController { get { return currEntryContainer.GetComponent<CurrEntryController>(); } }
		
		private GameObject entryBtn;
		public GameObject EntryBtn { get { return entryBtn; } }
		
		private GameObject entryListContainer;
		public GameObject EntryListContainer { get { return entryListContainer; } }
		
		private GameObject loginStateContainer;
		public GameObject LoginStateContainer { get { return loginStateContainer; } }
		
		private UILabel loginStateLabel;
		public UILabel LoginStateLabel { get { return loginStateLabel; } }
		
		public AuthSundryData(GameObject currEntryContainer, GameObject entryBtn, GameObject entryListContainer, GameObject loginStateContainer, UILabel loginStateLabel) {
			
			this.currEntryContainer = currEntryContainer;
			this.entryBtn = entryBtn;
			this.entryListContainer = entryListContainer;
			this.loginStateContainer = loginStateContainer;
			this.loginStateLabel = loginStateLabel;
			
		}
		
		public void Dispose() {
			currEntryContainer = null;
			entryBtn = null;
			entryListContainer = null;
			loginStateContainer = null;
			loginStateLabel = null;
		}
		
	}
}
