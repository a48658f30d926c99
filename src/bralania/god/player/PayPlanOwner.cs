/*
 * Keeps the static pay-plan models in load order, together with the player's pay state per item as
 * it arrives in server DTOs. UpdatePayPlan creates a plan the first time an item appears, raises
 * the pay-success event when the count rises by at least one outside the first sync, then copies
 * in the new counts. FirstPay checks the PAY-type models against that state.
 */
using System;
using System.Collections.Generic;
using dto;

namespace bralania.god.player
{
    public class PayPlanOwner
    {
        private List<PayPlanModel> modelList;
        private Dictionary<int, PayPlan> payPlanMap;

        public PayPlanOwner()
        {
            modelList = new List<PayPlanModel>();
            payPlanMap = new Dictionary<int, PayPlan>();
        }

        /// <summary>
        /// 添加充值方案的静态信息序列.
        /// </summary>
        /// <param name="model"></param>
        public void AddPayPlanModel(PayPlanModel model)
        {
            this.modelList.Add(model);
        }

        public void UpdatePayPlan(PayPlanDTO dto, bool first = false)
        {
            PayPlan payPlan;
            if (payPlanMap.ContainsKey(dto.itemID))
            {
                payPlan = payPlanMap[dto.itemID];
            }
            else
            {
                payPlan = new PayPlan();
                payPlan.ItemID = dto.itemID;

                payPlanMap[payPlan.ItemID] = payPlan;
            }

            // For example, times going from 2 to 3 gives a delta of 1 and fires the event; a newly
            // created plan starts at 0, so a new item arriving with times 1 also fires unless
            // first is true.
            int oldTimes = payPlan.Times;
            int deltaTimes = dto.times - oldTimes;
            if (!first && deltaTimes >= 1)
            {
                // 充值成功
                PlayerEventsEX.GetPlayerEvents(God.Context).onPaySuccess.Trigger(this, payPlan.ItemID);
            }

            payPlan.Times = dto.times;
            payPlan.EffectDay = dto.effectDay;
        }

        public bool HasPayPlan(int itemID)
        {
            return payPlanMap.ContainsKey(itemID);
        }

        public PayPlan GetPayPlan(int itemID)
        {
            return payPlanMap[itemID];
        }

        public List<PayPlanModel> PayPlanModelList
        {
            get { return this.modelList; }
        }
        
        /// <summary>
        /// 表示玩家是否首充
        /// </summary>
        public bool FirstPay
        {
            get
            {
				foreach (PayPlanModel model in modelList)
				{
					if (model.Type == PayPlanType.PAY && HasPayPlan(model.ItemID))
					{
						return false;
					}
                }
                
                return true;
            }
        }
    }
}
