/*
 * Builds client-side views of an action's outcome from transfer objects. ActionResult holds the
 * action, the demand results in DTO order and an optional award list, and its lookups return the
 * first matching demand or null. DemandResult describes one requirement: an item, its alias, the
 * expected amount and the demand kind. It compares that amount with current holdings read from the
 * goods or resource owner. It can also be written to bytes and read back in a fixed field order.
 */
using System.Collections.Generic;
using System;
using bralania.core;
using dto;
using bralania.god.basal;

namespace bralania.god.basal{
    public class ActionResult{
      private AwardList awardList;
      private GodAction action;
      private List<DemandResult> demandResultList = new List<DemandResult>();
      /// <summary>
      /// Construction goes through Create. A null demand list leaves the list empty, but a null
      /// award list leaves awardList null, so callers of GetAwardList must handle null.
      /// </summary>
      private ActionResult(ActionResultDTO dto){
        this.action = (GodAction)dto.action;
        if(dto.demandResultList != null) {
          foreach(var demandResultDTO in dto.demandResultList) {
            var demandResult = new DemandResult(demandResultDTO);
            this.demandResultList.Add(demandResult);
          }
        }
        if(dto.awardList != null){
          this.awardList = AwardList.Create(dto.awardList);
        }

      }



      public static ActionResult Create(ActionResultDTO dto){
        return new ActionResult(dto);
      }

      public GodAction GetAction(){
        return this.action;
      }
      public List<DemandResult> GetDemandResultList(){
        return this.demandResultList;
      }

      public AwardList GetAwardList(){
        return this.awardList;
      }

      /// <summary>
      /// Returns the first COST_DEMAND entry in DTO order, or null if there is none.
      /// </summary>
      public DemandResult GetFirstCostDemandResult(){
        foreach(var demandResult in this.demandResultList){
          if(demandResult.GetDemandType() == GodDemandType.COST_DEMAND){
            return demandResult;
          }
        }
        return null;
      }

      public DemandResult GetDemandResultByDemandType(GodDemandType type) {
        foreach(var demandResult in this.demandResultList){
          if(demandResult.GetDemandType() == type){
            return demandResult;
          }
        }
        return null;
      }

      /// <summary>
      /// Only entries whose item type is RESOURCES are compared, because the item ID is
      /// reinterpreted as a ResourcesType.
      /// </summary>
      public DemandResult GetResourceDemandResult(ResourcesType type){
        foreach(var demandResult in this.demandResultList){
          if(demandResult.IsResource() && demandResult.GetResourceType() == type){
            return demandResult;
          }
        }
        return null;
      }

      public DemandResult GetFirstResourceDemandResult(){
        foreach(var demandResult in this.demandResultList){
          if(demandResult.IsResource()){
            return demandResult;
          }
        }
        return null;
      }
    }
    public partial class DemandResult:XSerializable{
    private int itemID;
    private string alias;
    private int expectValue;
    private GodItemType itemType;
    private GodDemandType demandType;
    /// <summary>
    /// The item type is derived from the item ID, not taken from the DTO. Alias stays null when no
    /// item model exists for the ID.
    /// </summary>
    public DemandResult(DemandResultDTO dto){
      this.itemID = dto.itemID;
      this.itemType = GodItemTypes.ForItemID(this.itemID);
      this.expectValue = dto.expectValue;
      this.demandType = (GodDemandType)dto.demandType;
      if(DomainUtil.ItemModelOwner.HasModel(this.itemID)){
        ItemModel model =  DomainUtil.ItemModelOwner.GetModel(this.itemID);
        this.alias = model.Alias;
      }
    }

    /// <summary>
    /// Builds a cost demand locally, looking up the alias from the item ID.
    /// </summary>
    public DemandResult(int itemID,int expectValue){
      this.itemID = itemID;
      this.itemType = GodItemTypes.ForItemID(this.itemID);
      this.expectValue = expectValue;
      this.demandType = GodDemandType.COST_DEMAND;
      ItemModel model = DomainUtil.ItemModelOwner.GetModel<ItemModel>(itemID);
      this.alias = model.Alias;
    }

    /// <summary>
    /// Works the other way round from the ID-based constructor: the item ID is resolved from the
    /// alias.
    /// </summary>
    public DemandResult(string alias,int expectValue){
      this.alias = alias;
      ItemModel model = DomainUtil.ItemModelOwner.GetModel<ItemModel>(alias);
      this.itemID = model.ItemID;
      this.itemType = GodItemTypes.ForItemID(this.itemID);
      this.expectValue = expectValue;
      this.demandType = GodDemandType.COST_DEMAND;
    }

    /// <summary>
    /// Used only by ForBytes, where Deserialize fills every field.
    /// </summary>
    private DemandResult() {}

    /// <summary>
    /// bytes is advanced past the consumed record, so repeated calls read consecutive records from
    /// one buffer.
    /// </summary>
    public static DemandResult ForBytes(ref System.ArraySegment<byte> bytes) {
      var ret = new DemandResult();
      ret.Deserialize(ref bytes);
      return ret;
    }
    public int GetItemID(){
      return this.itemID;
    }
    public string GetAlias(){
      return this.alias;
    }
    public GodItemType GetItemType(){
      return this.itemType;
    }
    public string GetName(){
      return GetItemModel().Name;
    }

    public GodDemandType GetDemandType(){
      return this.demandType;
    }

    /// <summary>
    /// Goods counts come from GoodsOwner and resource amounts from ResourceOwner. Any other item
    /// type, or an item the player does not hold, counts as 0.
    /// </summary>
    public int GetCurrentValue(){
      if(IsGoods() && DomainUtil.GoodsOwner.HasGoods(this.GetItemID())){
           return DomainUtil.GoodsOwner.GetGoodsByID(this.GetItemID()).Number;
      }else if (IsResource() && DomainUtil.ResourceOwner.HasResource(this.GetResourceType())){
        return DomainUtil.ResourceOwner.GetResourceNum(this.GetResourceType());
      }else {
        return 0;
      }
    }
    public int GetExpectValue(){
      return this.expectValue;
    }

    /// <summary>
    /// For example, with 30 held against an expected 50, IsSatisfy returns false; with exactly 50
    /// held it returns true.
    /// </summary>
    public bool IsSatisfy(){
      return GetCurrentValue() >= GetExpectValue();
    }

    public bool IsResource(){
      return this.GetItemType().Equals(GodItemType.RESOURCES);
    }

    /// <summary>
    /// This is only meaningful when IsResource is true, because resource items use their
    /// ResourcesType value as the item ID.
    /// </summary>
    public ResourcesType GetResourceType(){
      return (ResourcesType)this.itemID;
    }

    public bool IsGoods(){
      return this.GetItemType().Equals(GodItemType.GOODS);
    }

    public string GetResourceDesc(){
      if(IsResource()){
        return ResourcesTypes.GetDesc(this.GetResourceType());
      }
      return string.Empty;
    }
    public ItemModel GetItemModel(){
      return DomainUtil.ItemModelOwner.GetModel(this.itemID);
    }
    public T GetItemModel<T>() where T:ItemModel{
      return DomainUtil.ItemModelOwner.GetModel<T>(this.itemID);
    }

    /// <summary>
    /// Writes itemID, alias, expectValue, itemType and demandType in that order, which must stay
    /// identical to Deserialize. The returned segment covers only the bytes actually written.
    /// </summary>
    public  BytesList Serialize() {
      var bytes = new byte[1024];
      int offset = 0;
      offset += ProtoHelper.WriteVariant(this.itemID, bytes, offset, false);
      offset += ProtoHelper.WriteString(this.alias, bytes, offset);
      offset += ProtoHelper.WriteVariant(this.expectValue, bytes, offset, false);
      offset += ProtoHelper.WriteVariant((int)this.itemType, bytes, offset, false);
      offset += ProtoHelper.WriteVariant((int)this.demandType, bytes, offset, false);
      var list = new ArraySegment<byte>(bytes, 0, offset);
      return new BytesList{list};
    }

    /// <summary>
    /// Reads the fields in Serialize's order and moves data past them.
    /// </summary>
    public void Deserialize(ref ArraySegment<byte> data) {
      int value;
      // Reading starts at the segment's own offset, not at index 0 of the underlying array.
      int offset = data.Offset;
      offset += ProtoHelper.ReadVariant(data.Array, offset, false, out this.itemID);
      offset += ProtoHelper.ReadString(data.Array, offset, out this.alias);
      offset += ProtoHelper.ReadVariant(data.Array, offset, false, out this.expectValue);
      offset += ProtoHelper.ReadVariant(data.Array, offset, false, out value);
      this.itemType = (GodItemType)value;
      offset += ProtoHelper.ReadVariant(data.Array, offset, false, out value);
      this.demandType = (GodDemandType)value;
      // For example, a segment at offset 10 with count 40 that consumes 12 bytes becomes offset 22
      // with count 28.
      data = new ArraySegment<byte>(data.Array, offset, data.Count - (offset - data.Offset));
    }
  }
}
