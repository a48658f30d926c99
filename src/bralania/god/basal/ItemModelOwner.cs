/*
 * Indexes item models three ways, by ID, by alias and by item type, and AddModel fills all three
 * together. A lookup by ID or alias throws ArgumentException when nothing matches, and the generic
 * overloads cast the stored model to the requested subclass.
 */
using UnityEngine;
using System.Collections.Generic;

namespace bralania.god.basal {
	public class ItemModelOwner {
		
		private Dictionary<int, ItemModel> modelMap_ID;
		private Dictionary<string, ItemModel> modelMap_alias;
		private Dictionary<GodItemType, List<ItemModel>> modelMap_itemType;
		
		
		public ItemModelOwner(){
			this.modelMap_ID = new Dictionary<int, ItemModel>();
			this.modelMap_alias = new Dictionary<string, ItemModel>();
			this.modelMap_itemType = new Dictionary<GodItemType, List<ItemModel>>();
		}

		
		public void AddModel(ItemModel model) {
			// A duplicate ID is ignored entirely. A new ID whose alias is already in use replaces
			// the alias entry, while both models stay in the ID and type indexes.
			if (!HasModel(model.ItemID)) {
				modelMap_ID[model.ItemID] = model;
				modelMap_alias[model.Alias] = model;
				
				List<ItemModel> modelList;
				GodItemType type = model.ItemType;
				if (modelMap_itemType.ContainsKey(type)) {
					modelList = modelMap_itemType[type];
				}else {
					modelList = new List<ItemModel>();
					modelMap_itemType[type] = modelList;
				}
				modelList.Add(model);
			}
		}
		
		public bool HasModel(int itemID) {
			return modelMap_ID.ContainsKey(itemID);
		}
		
		public bool HasModel(string alias) {
			return modelMap_alias.ContainsKey(alias);
		}
		
		public ItemModel GetModel(int itemID) {
			if (!HasModel(itemID)) {
				// Building the message calls ForItemID, so an ID whose type is not defined throws
				// that method's ArgumentException instead.
				throw new System.ArgumentException("ItemModel不存在, ItemID:" + itemID + ", ItemType:" + GodItemTypes.ForItemID(itemID));
			}
			return modelMap_ID[itemID];
		}
		
		public T GetModel<T>(int itemID)where T :ItemModel {
			if (!HasModel(itemID)) {
				throw new System.ArgumentException("ItemModel不存在, ItemID:" + itemID + ", ItemType:" + GodItemTypes.ForItemID(itemID));
			}
			return (T)modelMap_ID[itemID];
		}
		
		public ItemModel GetModel(string alias) {
			if (!HasModel(alias)) {
				throw new System.ArgumentException("ItemModel不存在, Alias:" + alias);
			}
			return modelMap_alias[alias];
		}
		
		public T GetModel<T>(string alias)where T :ItemModel {
			if (!HasModel(alias)) {
				throw new System.ArgumentException("ItemModel不存在, Alias:" + alias);
			}
			return (T)modelMap_alias[alias];
		}
		
		public List<T> getModelList<T>(GodItemType type) where T: ItemModel {
			// ConvertAll builds a new list; any model that is not a T throws InvalidCastException.
			List<ItemModel> tempList = (List<ItemModel>)getModelList (type);
			return tempList.ConvertAll<T> (Convert<T>);
		}

		/// <summary>
		/// Returns the internal list itself, not a copy. A type with no models throws
		/// KeyNotFoundException rather than returning an empty list.
		/// </summary>
		public ICollection<ItemModel> getModelList(GodItemType type){
			return modelMap_itemType [type];
		}

		T Convert<T>(ItemModel source) where T :ItemModel{
			return (T)source;
		}

	}
}
