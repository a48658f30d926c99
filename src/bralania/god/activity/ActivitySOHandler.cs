/*
 * Listens for successful replies to sign, fund, remind, activity-switch and super-sale server
 * operations. Each handler rebuilds the matching domain owner from the reply's DTO, then triggers
 * that owner's change event so views refresh. Reward claims do not update data directly: a sign or
 * open-gift reward success sends a fresh sign-record request, and the record reply rebuilds the
 * owner. Sign and open-gift records share one DTO and one builder, told apart by the request's
 * first parameter.
 */
using System;
using bralania.god.basal;
using bralania.god.server;
using dto;
using bralania.god.player;
using bralania.god.mission;
using bralania.god.activity;

namespace bralania.god.activity
{
	class ActivitySOHandler : SOHandler
	{
        /// <summary>
        /// Each listener is registered with SOListenType.SUCCEED, binding one operation ID to one
        /// handler below.
        /// </summary>
        protected override void OnInit()
        {
            AddListen(SignService.OPERATION_ID_GetSignRecord, GetSignRecordHandler, SOListenType.SUCCEED);
            AddListen(SignService.OPERATION_ID_GetSignReward, GetSignRewardHandler, SOListenType.SUCCEED);
            AddListen(SignService.OPERATION_ID_GetOpenServiceSignReward, GetOpenGiftRewardHandler, SOListenType.SUCCEED);
            AddListen(FundService.OPERATION_ID_Buy, BuyFundHandler, SOListenType.SUCCEED);
            AddListen(FundService.OPERATION_ID_GainAward, GainAwardHandler, SOListenType.SUCCEED);
            AddListen(PlayerService.OPERATION_ID_CheckRemind, CheckRemindHandler, SOListenType.SUCCEED);
            AddListen(ActivityService.OPERATION_ID_GetActivitySwitches, GetActivitySwitchesHandler, SOListenType.SUCCEED);
            AddListen(PayPlanService.OPERATION_ID_GetSuperSaleList, GetSuperSaleListHandler, SOListenType.SUCCEED);
        }

        /// <summary>
        /// Copies the accumulated fund purchase count onto both Fund and WholeFund, but only when
        /// Fund is loaded; otherwise the count is dropped and no event fires. WholeFund is expected
        /// to be set whenever Fund is.
        /// </summary>
        private void CheckRemindHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                RemindDTO dto = response.GetDTO<RemindDTO>();
                FundOwner owner = DomainUtil.FundOwner;
                if (owner.Fund != null)
                {
                    owner.Fund.BuyNum = dto.accBuyFundNum;
                    owner.WholeFund.BuyNum = dto.accBuyFundNum;
                    God.Context.GetActivityEvents().GetOnFundOwnerChanged().Trigger(this, null);
                }
            }
        }
        /// <summary>
        /// The reply carries one fund. It replaces Fund when its item ID matches, and WholeFund
        /// otherwise. The owner event fires first; the player-level activity update fires only once
        /// every award is gained.
        /// </summary>
        private void GainAwardHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                FundDTO dto = response.GetDTO<FundDTO>();
                FundOwner owner = DomainUtil.FundOwner;
                if (owner.Fund.ItemID == dto.itemID)
                {
                    owner.Fund = Fund.Create(dto);
                }
                else
                {
                    owner.WholeFund = Fund.Create(dto);
                }

                God.Context.GetActivityEvents().GetOnFundOwnerChanged().Trigger(this, null);
                if (owner.GainAllAward())
                {
                    God.Context.GetPlayerEvents().onUpdateActivity.Trigger(this, null);
                }
            }
        }

        /// <summary>
        /// A purchase reply carries both funds, so both are replaced together before a single
        /// change event.
        /// </summary>
        private void BuyFundHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                FundInfoDTO dto = response.GetDTO<FundInfoDTO>();
                FundOwner owner = DomainUtil.FundOwner;
                owner.Fund = Fund.Create(dto.fund);
                owner.WholeFund = Fund.Create(dto.wholeFund);
                God.Context.GetActivityEvents().GetOnFundOwnerChanged().Trigger(this, null);
            }
        }

        /// <summary>
        /// The request's first parameter picks the target. When it equals 1078000000, the record
        /// fills OpenGiftOwner as open-service sign items; any other value fills SignOwner as sign
        /// items. Each path fires its own owner's event.
        /// </summary>
        private void GetSignRecordHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                SignRecordDTO dto = response.GetDTO<SignRecordDTO>();
                if (response.Request.ParamList[0].Equals(1078000000))
                {
                    SetSignData(DomainUtil.OpenGiftOwner, dto, GodItemType.OPEN_SERVICE_SIGN_ACTIVITY);
                    God.Context.GetActivityEvents().GetOnOpenGiftOwnerChange().Trigger(this, null);
                }
                else
                {
                    SetSignData(DomainUtil.SignOwner, dto, GodItemType.SIGN);
                    God.Context.GetActivityEvents().GetOnSignOwnerChange().Trigger(this, null);
                }
            }
        }

        /// <summary>
        /// Clearing first makes each record a full replacement, so repeated replies never duplicate
        /// signs. SignNum comes from the record, and each sign comes from one reward item.
        /// </summary>
        private void SetSignData(SignOwner owner, SignRecordDTO dto, GodItemType type)
        {
            owner.Clear();
            owner.SignNum = dto.signNum;
            foreach (SignRewardItemDTO signDTO in dto.rewardItemList)
            {
                Sign sign = CreateSign(signDTO, type);
                owner.AddSign(sign);
            }
        }

        /// <summary>
        /// Maps one reward item DTO to a Sign. The numeric state is cast straight to SignState, and
        /// the award list is wrapped in a new AwardPack.
        /// </summary>
        private Sign CreateSign(SignRewardItemDTO signDTO, GodItemType type)
        {
            Sign sign = new Sign();
            sign.ItemID = signDTO.itemID;
            sign.SignNum = signDTO.signNum;
            sign.GodItemType = type;
            sign.DoubleAwardVipLevel = signDTO.doubleRewardVipLevel;
            sign.State = (SignState)signDTO.state;
            sign.AwardPack = new AwardPack(AwardList.Create(signDTO.awardList).GetAwardList());
            return sign;
        }

        /// <summary>
        /// Success only triggers a new sign record request; SignOwner is rebuilt when that reply
        /// reaches GetSignRecordHandler.
        /// </summary>
        private void GetSignRewardHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                RequestData(GodItemType.SIGN);
            }
        }

        /// <summary>
        /// The first request parameter is the claimed sign's ID. Its awards are shown from the sign
        /// already held, before the follow-up record request replaces the OpenGiftOwner contents.
        /// </summary>
        private void GetOpenGiftRewardHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                int id = System.Convert.ToInt32(response.Request.ParamList[0]);
                MissionUtil.ShowGoodsReward(DomainUtil.OpenGiftOwner.GetSign(id).AwardPack);
                RequestData(GodItemType.OPEN_SERVICE_SIGN_ACTIVITY);
            }
        }

        /// <summary>
        /// Sends the item type as the sign record request's parameter, which GetSignRecordHandler
        /// later reads back to choose the owner.
        /// </summary>
        private void RequestData(GodItemType type)
        {
            God.GetService<SignService>().GetSignRecord((int)type, null);
        }

        /// <summary>
        /// The switch owner is cleared first, so a null list leaves it empty; the change event
        /// fires either way.
        /// </summary>
        private void GetActivitySwitchesHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                ActivitySwitchListDTO listDTO = response.GetDTO<ActivitySwitchListDTO>();
                DomainUtil.ActivitySwitchOwner.Clear();
                if (listDTO.swithesList != null)
                {
                    foreach (ActivitySwitchDTO dto in listDTO.swithesList)
                    {
                        ActivitySwitch activitySwitch = new ActivitySwitch();
                        activitySwitch.ItemID = dto.itemID;
                        activitySwitch.OpenTime = dto.onTime;
                        activitySwitch.CloseTime = dto.offTime;
                        activitySwitch.Value = dto.value;
                        DomainUtil.ActivitySwitchOwner.AddSwitch(activitySwitch);
                    }
                }
                God.Context.GetActivityEvents().GetOnSwitchOwnerChanged().Trigger(this, null);
            }
        }

        /// <summary>
        /// Rebuilds the super-sale list. Each plan stores the time left, unsaleableTime minus the
        /// current server time, so a plan ending at 1000 read at server time 400 gets 600. When the
        /// reply has no list, the owner is left empty and no change event fires.
        /// </summary>
        private void GetSuperSaleListHandler(GodResponse response)
        {
            PayPlanListDTO dto = response.GetDTO<PayPlanListDTO>();
            PayPlanSuperSaleOwner owner = DomainUtil.PayPlanSuperSaleOwner;
            owner.ClearList();
            if (dto.payPlanList != null)
            {
                foreach (PayPlanDTO payplanDTO in dto.payPlanList)
                {
                    PayPlanSuperSale payPlan = new PayPlanSuperSale();
                    payPlan.ItemID = payplanDTO.itemID;
                    payPlan.SetEndingTime(payplanDTO.unsaleableTime - GodClock.GetServerTime());
                    owner.AddPayPlanSuperSale(payPlan);
                }
                God.Context.GetActivityEvents().GetOnChangedPayPlanSuperSale().Trigger(this, null);
            }
        }
	}
}
