using System.Collections.Generic;
using dto;

namespace bralania.god.package
{
    /// <summary>
    /// The goods the player holds, kept up to date from the goods alterations of every reply.
    /// </summary>
    public class GoodsOwner : PackageOwner
    {
        public void updateGoods(GoodsAlterDTO dto)
        {
            SetGoodsNum(dto.itemID, dto.current);
        }

        /// <summary>
        /// Every goods model of the type, held or not: the handbook lists them all, locking those
        /// above the player's level.
        /// </summary>
        public List<GoodsModel> GetGoodsModelByType(GoodsType type)
        {
            List<GoodsModel> list = new List<GoodsModel>();
            foreach (GoodsModel model in DomainUtil.ItemModelOwner.getModelList<GoodsModel>(basal.GodItemType.GOODS))
            {
                if (model.GetGoodsType() == type)
                {
                    list.Add(model);
                }
            }
            return list;
        }

        /// <summary>
        /// True when adding num items of itemID would go over the stack limit of its model. An
        /// equipment counts as the goods it relates to.
        /// </summary>
        public bool IsOverlap(int itemID, int num)
        {
            bralania.god.basal.ItemModel model = DomainUtil.ItemModelOwner.GetModel(itemID);
            if (model is EquipModel)
            {
                model = ((EquipModel)model).GetRelatedModel();
            }
            GoodsModel goodsModel = (GoodsModel)model;
            return GetGoodsNum(goodsModel.ItemID) + num > goodsModel.OverlapNumber;
        }
    }
}
