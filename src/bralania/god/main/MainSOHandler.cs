/*
 * Updates local resource state after a successful resource purchase reply. The next purchase cost
 * is stored when the resource type is known, then each bought entry raises onResourceBuy with its
 * type and multiple before that entry is applied with UpdateResource.
 */
namespace bralania.god.main
{
    using bralania.god.basal;
    using dto;
    using bralania.god.server;
    using bralania.core;

    public class MainSOHandler : SOHandler
    {

        protected override void OnInit()
        {
            this.AddListen(ResourcesService.OPERATION_ID_BuyResource, BuyResourceHandler, SOListenType.SUCCEED);
        }

        private void BuyResourceHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                ResourcesBuyListDTO dto = response.GetDTO<ResourcesBuyListDTO>();

                ResourceOwner ro = DomainUtil.ResourceOwner;

                var resType = (ResourcesType)dto.resourcesType;

                if (ro.HasResource(resType))
                {
                    ro.GetResourceByType(resType).BuyCost = ActionResult.Create(dto.nextCost);
                }

				foreach (ResourcesBuyDTO item in dto.buyList)
				{
					MainEventsEx.GetMainEvents(God.Context).onResourceBuy.Trigger(this, ResourceBuyArgs.Create((ResourcesType)item.resType, item.multiple));

					ro.UpdateResource(item);
				}
            }
        }
    }
}
