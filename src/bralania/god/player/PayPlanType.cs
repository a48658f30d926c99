/*
 * Pay plan kinds are numbered 1 to 3 and backed by int; an unset field of 0 matches no member.
 */
namespace bralania.god.player
{
    public enum PayPlanType : int
    {
        CARD                        = 1,                //月卡(每日领取返利)
        PAY                         = 2,                //通行证(必得奖励)
        SUPER_SALE                  = 3,                //超值礼
    }
}
