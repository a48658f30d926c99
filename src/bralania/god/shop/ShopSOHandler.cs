/*
 * Applies server shop-info responses to the ShopOwner domain. Get-info, refresh and buy operations
 * all go to one handler, which copies the DTO's counts, costs, flags and goods into the owner. It
 * then triggers onChangedShopDomain.
 */
using System.Collections.Generic;
using dto;
using bralania.core;
using bralania.god.basal;

namespace bralania.god.shop
{
	class ShopSOHandler : SOHandler
	{
		public ShopSOHandler ()
		{
			
		}
		protected override void OnInit() {
			// All three operations reply with a ShopInfoDTO, so one handler serves each of them,
			// and only on success.
			this.AddListen (bralania.god.server.ShopService.OPERATION_ID_GetShopInfo, this.ShopInfoHandler,SOListenType.SUCCEED);
			this.AddListen (bralania.god.server.ShopService.OPERATION_ID_RefreshShop, this.ShopInfoHandler,SOListenType.SUCCEED);
			this.AddListen (bralania.god.server.ShopService.OPERATION_ID_BuyGoods, this.ShopInfoHandler,SOListenType.SUCCEED);
		}
		private void ShopInfoHandler(GodResponse response){
			if (response.Succeed) {
				ShopInfoDTO shopInfo = response.GetDTO<ShopInfoDTO> ();
				ShopType shopType = (ShopType)shopInfo.shopType;
				ShopOwner owner = DomainUtil.ShopOwner;
				owner.SetRefreshCount (shopType, shopInfo.refreshTimes);
				owner.SetRefreshCost (shopType, ActionResult.Create (shopInfo.refreshCost));
				// The last refresh point is set to local receipt time from GodClock, not to a
				// value carried in the DTO.
				owner.SetLastRefreshTimePoint (shopType, GodClock.GetServerDateTime ());
				owner.SetEverOpen (shopType, shopInfo.everOpen);
				// Goods are replaced before the change event fires, so listeners read the new
				// goods list.
				AddShopGoodsList (shopType,shopInfo.goodsList);
				owner.SetCloseSpaceTime (shopType, shopInfo.closeSpace);
				ShopEventsEx.GetShopEvents (God.Context).onChangedShopDomain.Trigger (this, null);
			}
		}
		private void AddShopGoodsList(ShopType type,List<ShopGoodsDTO> goodsList) {
			// Clears the shop's goods first. A null goodsList therefore leaves that shop empty
			// instead of keeping the old goods.
			DomainUtil.ShopOwner.ClearSpace(type);
			if (null != goodsList) {
				foreach (ShopGoodsDTO dto in goodsList) {
					ShopGoods goods = new ShopGoods ();
					goods.IndexID = dto.id;
					goods.ItemID = dto.itemID;
					goods.State = dto.state;
					goods.Number = dto.number;
					goods.ShopType = type;
					goods.BuyAction = ActionResult.Create (dto.buyAction);
					DomainUtil.ShopOwner.AddGoods (goods);
				}
			}
		}
	}
}
