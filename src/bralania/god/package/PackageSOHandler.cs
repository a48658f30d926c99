/*
 * Listens for the server's successful response to the use-goods operation and stores the award
 * list it carries on the PackagesGoods domain as UsedGoodsAward.
 */
using bralania.god.basal;
using bralania.god.server;
namespace bralania.god.package
{
    /// <summary>
    /// 包裹SO接口响应器
    /// </summary>
    internal class PackageSOHandler : SOHandler
    {
        public PackageSOHandler()
        {

        }

        protected override void OnInit()
        {
            //用掉某物品
            AddListen(PackagesService.OPERATION_ID_UseGoods, GetUseGoodsAward, SOListenType.SUCCEED);
        }
        /// <summary>
        /// 用掉某物品
        /// </summary>
        /// <param name="response"></param>
        private void GetUseGoodsAward(GodResponse response) 
        {
            if (response.Succeed)
            {
                var info = response.GetDTO<dto.AwardListDTO>();
                // When a successful response carries no award DTO, the previous UsedGoodsAward is
                // left as it was.
                if (info != null)
                {
                    PackagesGoods package = God.GetDomain<PackagesGoods>();
                    package.UsedGoodsAward = AwardList.Create(info);
                }
            }
        }

    }
}
