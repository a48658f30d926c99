/*
 * Typed body of the purchase reply, as WebResult<BuyGoodsDTO>, with one string field.
 */
namespace bralania.god.main {
	public class BuyGoodsDTO {
		
		public BuyGoodsDTO() {}
		
		public string param { get; set; }
	}
}
