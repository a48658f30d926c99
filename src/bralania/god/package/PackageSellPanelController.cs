/*
 * Runs the batch-sell strip of the backpack: it shows the goods queued in SellGoodsOwner as
 * removable icons with an entry count and a total price, and sends the sale to the server. While
 * enabled it listens to onBatchSellGoods and onRemoveSellGoods and rebuilds its grid and labels on
 * each. Clicking an icon raises onRemoveSellGoods, and the cancel button raises onCancelSell,
 * which the backpack screen handles to leave sell mode. ResetSellGoods is called from outside to
 * empty the queue after restoring the stored counts.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;

namespace bralania.god.package
{
    /// <summary>
    /// 出售界面
    /// </summary>
    internal class PackageSellPanelController : MonoBehaviour
    {
        public GameObject sellBtn;                       // 出售
        public GameObject iconItem;                      // 物品
        public GameObject selectDescLabel;               // 文字说明界面
        public GameObject totalSellDescLabel;            // 总数说明界面
        public GameObject totalPriceLabel;               // 总价格文本
        public GameObject goodsSellGrid;                 // 物品格子
        public GameObject scrollView;                    // 滚动界面
        public GameObject cancelBtn;                     // 取消按钮
        /// <summary>
        /// Null until the first refresh; after that the list is reused between rebuilds.
        /// </summary>
        private List<GameObject> iconItemList;           // 图标列表
        /// <summary>
        /// 初始化
        /// </summary>
        void Start()
        {
            // Shows a zero entry count and a zero total price until the first refresh.
            StringBuilder sb = new StringBuilder();
            sb.Append(GodUnityUtil.GetAndSetColorStr("已选物品:", GodColor.YELLOW));
            sb.Append(GodUnityUtil.GetAndSetColorStr("0", GodColor.WHITE));
            GodUnityUtil.SetLabelText(selectDescLabel, sb.ToString(), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(totalSellDescLabel, "总价出售:", GodColor.YELLOW, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(totalPriceLabel, "0", GodColor.WHITE, UILabel.Effect.Shadow);
        }


        void OnEnable()
        {
            PackageEventsEX.GetPackageEvents(God.Context).onBatchSellGoods.Add(OnBatchSellGoodsHandler);
            PackageEventsEX.GetPackageEvents(God.Context).onRemoveSellGoods.Add(OnRemoveSellGoodsHandler);
            UIEventListener.Get(sellBtn).onClick = OnClickSellBtnHandler;
            UIEventListener.Get(cancelBtn).onClick = OnClickCancelBtnHandler;
        }
        
        void OnDisable()
        {
            PackageEventsEX.GetPackageEvents(God.Context).onBatchSellGoods.Remove(OnBatchSellGoodsHandler);
            PackageEventsEX.GetPackageEvents(God.Context).onRemoveSellGoods.Remove(OnRemoveSellGoodsHandler);
        }

        /// <summary>
        /// 执行此函数 关闭批量出售界面
        /// </summary>
        private void OnClickCancelBtnHandler(GameObject obj)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
            // Only raises onCancelSell; listeners such as the backpack screen leave sell mode and
            // hide this panel.
            PackageEventsEX.GetPackageEvents(God.Context).onCancelSell.Trigger(this, null);
        }

        /// <summary>
        /// 执行此函数 发送出售信息到服务器端
        /// </summary>
        private void OnClickSellBtnHandler(GameObject obj)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_SOLD, false);
            // Builds one order entry per queued goods, carrying its ID and queued Number.
            dto.GoodsSaleOrderListDTO dto = new dto.GoodsSaleOrderListDTO();
            dto.saleOrderList = new List<dto.GoodsSaleOrderDTO>();
            foreach (Goods goods in GetSellGoodsOwner().GetSellGoodsList())
            {
                dto.GoodsSaleOrderDTO dtoo = new dto.GoodsSaleOrderDTO();
                dtoo.goodsID = goods.ItemID;
                dtoo.saleNumber = goods.Number;
                dto.saleOrderList.Add(dtoo);
            }
            // The result is handled asynchronously in BulkSaleGoodsSuccessCallback.
            God.GetService<bralania.god.server.PackagesService>().BulkSaleGoods(dto, BulkSaleGoodsSuccessCallback);
        }

        /// <summary>
        /// 批量出售物品的回调
        /// </summary>
        void BulkSaleGoodsSuccessCallback(bralania.god.basal.GodResponse response)
        {
            // On failure nothing changes: the queue, the icons and the labels stay as they were.
            if (response.Succeed)
            {
                GetSellGoodsOwner().RemoveAllGoods();
                OnBatchSellGoodsHandler();
                // After a successful sale the emptied list is rebuilt and the scroll view is moved
                // back to its origin.
                scrollView.GetComponent<UIPanel>().clipOffset = Vector2.zero;
                scrollView.transform.localPosition = Vector3.zero;
            }
        }

        /// <summary>
        /// 点击取消时清空涉案物品领域的物品列表
        /// </summary>
        public void ResetSellGoods()
        {
            // Before emptying the queue, sets each queued item's stored number in SellGoodsOwner
            // back to its owned count from GoodsOwner.
            foreach (Goods goods in GetSellGoodsOwner().GetSellGoodsList())
            {
                GetSellGoodsOwner().GetGoodsByID(goods.ItemID).Number = GetGoodsOwner().GetGoodsByID(goods.ItemID).Number;
            }
            
            GetSellGoodsOwner().RemoveAllGoods();
            OnBatchSellGoodsHandler();
        }

        /// <summary>
        /// 批量出售物品改变后执行此函数
        /// </summary>
        private void OnBatchSellGoodsHandler(EventInfo<SelectGoodsEventArgs, object> info = null)
        {
            // The count label shows the number of queued entries, not the total quantity.
            int len = GetSellGoodsOwner().GetSellGoodsList().Count;
            iconItemList = GodUnityUtil.GetShowGameObjectList(iconItem, len, iconItemList, goodsSellGrid, false);
            goodsSellGrid.GetComponent<UIGrid>().Reposition();
            for (int i = 0; i < len; i++)
            {
                UIEventListener.Get(iconItemList[i]).onClick = OnClickIconItemHandler;
                LoadIcon(iconItemList[i], GetSellGoodsOwner().GetSellGoodsList()[i]);
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(GodUnityUtil.GetAndSetColorStr("已选物品:", GodColor.YELLOW));
            sb.Append(GodUnityUtil.GetAndSetColorStr(len.ToString(), GodColor.WHITE));
            GodUnityUtil.SetLabelText(selectDescLabel, sb.ToString(), UILabel.Effect.Shadow);
            int totalPrice = 0;
            // Total is the sum of sell price times queued number; for example, 3 at price 5 plus 4
            // at price 2 gives 23.
            foreach (Goods goods in GetSellGoodsOwner().GetSellGoodsList())
            {
                totalPrice += GetGoodsModel(goods.ItemID).SellPrice * goods.Number;
            }
            GodUnityUtil.SetLabelText(totalPriceLabel, totalPrice.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
        }

        /// <summary>
        /// 移除后执行此函数
        /// </summary>
        private void OnRemoveSellGoodsHandler(EventInfo<SelectGoodsEventArgs, object> info)
        {
            RemoveGoodsByItemID(info.Args.ItemID);
        }

        /// <summary>
        /// 点击Icon后会执行此函数 
        /// </summary>
        private void OnClickIconItemHandler(GameObject obj)
        {
            int itemID = obj.GetComponent<PackageIconController>().ItemID;
            // The event is raised before the local removal, and this component's own
            // onRemoveSellGoods handler also calls RemoveGoodsByItemID.
            PackageEventsEX.GetPackageEvents(God.Context).onRemoveSellGoods.Trigger(this,
                SelectGoodsEventArgs.Create(itemID));
            RemoveGoodsByItemID(itemID);
        }

        /// <summary>
        /// 移除领域内的物品
        /// </summary>
        private void RemoveGoodsByItemID(int itemID)
        {
            // The HasGoods check makes a repeated removal of the same ID do nothing.
            if (GetSellGoodsOwner().HasGoods(itemID))
            {
                GetSellGoodsOwner().RemoveGoods(itemID);
                OnBatchSellGoodsHandler();
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        private void LoadIcon(GameObject item, Goods goods)
        {
            PackageIconController iconController = item.GetComponent<PackageIconController>();
            iconController.ResetTipIcon();
            // Queued icons show the subtract marker, while the backpack grid shows the add marker.
            iconController.ShowSub(true);
            iconController.SetIcon(goods.ItemID, 1f);
            iconController.SetNum(goods.Number.ToString(), GodColor.WHITE);
        }
   
        
        private GoodsModel GetGoodsModel(int itemID){ return God.GetDomain<ItemModelOwner>().GetModel<GoodsModel>(itemID); }
        
        /// <summary>
        /// The owners come from DomainUtil, while the goods models come from God.GetDomain.
        /// </summary>
        private GoodsOwner GetGoodsOwner() { return DomainUtil.GoodsOwner; }
        
        private SellGoodsOwner GetSellGoodsOwner() { return DomainUtil.SellGoodsOwner; }
        
    }
}
