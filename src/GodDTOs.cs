/*
 * Turns DTO objects into plain strings through an extension method, ToDTOString, that tests the
 * runtime type and passes the object to a private formatter for that type. List formatters call
 * ToDTOString again on every element, so each element goes back through the same dispatch. The
 * element strings are joined with no separator. Most item formatters join fields directly, so
 * numbers can run together. A DTO type that no branch tests falls back to its own ToString.
 */
using dto;
using System.Text;

/// <summary>
/// 这是一个用于初始化大量expend方法的辅助类。
/// 每个expend方法负责把特定的DTO处理成字符串。
/// 这么做是因为人懒，不愿写大量的override方法，或者为DTO增加ToString方法。
/// </summary>
public static class GodDTOs {

    /// <summary>
    /// The is tests run top to bottom and the first match wins, so a DTO that passes more than one
    /// test is formatted by the earlier branch. A null dto fails every test and reaches
    /// dto.ToString(), which throws NullReferenceException.
    /// </summary>
    public static string ToDTOString(this DTO dto) {
        if (dto is GoodsSaleOrderListDTO) {
            return ToString_GoodsSaleOrderListDTO((GoodsSaleOrderListDTO)dto);
        } else if (dto is GoodsSaleOrderDTO) {
            return ToString_GoodsSaleOrderDTO((GoodsSaleOrderDTO)dto);
        } else if (dto is CostGoodsListDTO) {
            return ToString_CostGoodsListDTO((CostGoodsListDTO)dto);
        } else if (dto is CostGoodsDTO) {
            return ToString_CostGoodsDTO((CostGoodsDTO)dto);
        } else if (dto is EmbattleDTO) {
            return ToString_EmbattleDTO((EmbattleDTO)dto);
        } else if (dto is DBKeyListDTO) {
            return ToString_DBKeyListDTO((DBKeyListDTO)dto);
        } else if (dto is DBPairListDTO) {
            return ToString_DBPairListDTO((DBPairListDTO)dto);
        } else if (dto is SkillUpgradeRequestListDTO) {
            return ToString_SkillUpgradeRequestListDTO((SkillUpgradeRequestListDTO)dto);
        } else if (dto is SkillUpgradeRequestDTO) {
            return ToString_SkillUpgradeRequestDTO((SkillUpgradeRequestDTO)dto);
        } else if (dto is BattlerSettlementDTO) {
            return ToString_BattlerSettlementDTO((BattlerSettlementDTO)dto);
        } else if (dto is BattleFinishDTO) {
            return ToString_BattleFinishDTO((BattleFinishDTO)dto);
        } else if (dto is EquipWearDTO) {
            return ToString_EquipWearDTO((EquipWearDTO)dto);
        } else if (dto is GoodsCompositeOrderDTO) {
            return ToString_GoodsCompositeOrderDTO((GoodsCompositeOrderDTO)dto);
        } else if (dto is GoodsCompositeOrderListDTO) {
            return ToString_GoodsCompositeOrderListDTO((GoodsCompositeOrderListDTO)dto);
        } else {
            return dto.ToString();
        }
    }

    /// <summary>
    /// Elements are appended back to back, so orders with goodsID 1 and 2 and compositeNumber 5 and
    /// 6 give "goodsID = 1 compositeNumber = 5goodsID = 2 compositeNumber = 6".
    /// </summary>
    private static string ToString_GoodsCompositeOrderListDTO(GoodsCompositeOrderListDTO dto) {
        StringBuilder builder = new StringBuilder();
        foreach (GoodsCompositeOrderDTO goods in dto.goodsList) {
            builder.Append(goods.ToDTOString());
        }
        return builder.ToString();
    }

    private static string ToString_GoodsCompositeOrderDTO(GoodsCompositeOrderDTO dto) {
        return "goodsID = " + dto.goodsID + " compositeNumber = " + dto.compositeNumber;
    }

    private static string ToString_EquipWearDTO(EquipWearDTO dto) {
        StringBuilder builder = new StringBuilder();
        // Every index, the last one included, is followed by a comma, so indexList [3, 5] gives
        // "3,5,".
        foreach (int i in dto.indexList) {
            builder.Append(i);
            builder.Append(",");
        }
        return builder.ToString();
    }

    private static string ToString_SkillUpgradeRequestListDTO(SkillUpgradeRequestListDTO dto) {
        StringBuilder builder = new StringBuilder();
        foreach (SkillUpgradeRequestDTO siUp in dto.skillList) {
            builder.Append(siUp.ToDTOString());
        }
        return builder.ToString();
    }

    private static string ToString_SkillUpgradeRequestDTO(SkillUpgradeRequestDTO dto) {
        // The two values are joined with no separator, so itemID 12 with upLevel 3 and itemID 1
        // with upLevel 23 both give "123".
        return dto.itemID.ToString() + dto.upLevel.ToString();
    }

    private static string ToString_DBPairListDTO(DBPairListDTO dto) {
        StringBuilder builder = new StringBuilder();
        // Each pair becomes key:value, and one pair follows the next with no separator between
        // them.
        foreach (DBPairDTO pair in dto.pairList) {
            builder.Append(pair.key).Append(":").Append(pair.value);
        }
        return builder.ToString();
    }

    private static string ToString_DBKeyListDTO(DBKeyListDTO dto) {
        StringBuilder builder = new StringBuilder();
        // Keys are written with no separator, so keys 1 and 23 give "123".
        foreach (int i in dto.keyList) {
            builder.Append(i);
        }
        return builder.ToString();
    }

    private static string ToString_EmbattleDTO(EmbattleDTO dto) {
        StringBuilder builder = new StringBuilder();
        // totem comes first, followed by each fighter index, all with no separators.
        builder.Append(dto.totem);
        foreach (long i in dto.fighterIndexs) {
            builder.Append(i);
        }
        return builder.ToString();
    }

    private static string ToString_GoodsSaleOrderListDTO(GoodsSaleOrderListDTO dto) {
        StringBuilder builder = new StringBuilder();
        foreach (GoodsSaleOrderDTO saleOrder in dto.saleOrderList) {
            // This is the static form of the same extension dispatch that goods.ToDTOString() uses
            // above.
            builder.Append(ToDTOString(saleOrder));
        }
        return builder.ToString();
    }

    private static string ToString_GoodsSaleOrderDTO(GoodsSaleOrderDTO dto) {
        return "goodsId=" + dto.goodsID + "," + dto.saleNumber;
    }

    private static string ToString_CostGoodsListDTO(CostGoodsListDTO dto) {
        StringBuilder builder = new StringBuilder();
        foreach (CostGoodsDTO saleOrder in dto.goodsList) {
            builder.Append(ToDTOString(saleOrder));
        }
        return builder.ToString();
    }

    private static string ToString_CostGoodsDTO(CostGoodsDTO dto) {
        return "goodsId=" + dto.goodsItemID + "," + dto.number;
    }

    private static string ToString_BattleFinishDTO(BattleFinishDTO dto) {
        StringBuilder builder = new StringBuilder();
        // battlefieldID and mark are written before the settlements. Each settlement goes through
        // the dispatch, and all the parts run together.
        builder.Append(dto.battlefieldID);
        builder.Append(dto.mark);
        foreach (BattlerSettlementDTO bs in dto.battlerSettlements) {
            builder.Append(ToDTOString(bs));
        }
        return builder.ToString();
    }

    private static string ToString_BattlerSettlementDTO(BattlerSettlementDTO dto) {
        StringBuilder builder = new StringBuilder();
        builder.Append(dto.battlerID);
        builder.Append(dto.HP);
        builder.Append(dto.MP);
        // live is written as its Convert.ToInt32 value, so it shows as a number rather than as its
        // own ToString text.
        builder.Append(System.Convert.ToInt32(dto.live));
        return builder.ToString();
    }
}
