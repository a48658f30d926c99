/*
 * View kinds with implicit values: VIP is 0, the default, and CHARGE is 1.
 */
namespace bralania.god.player
{
    public enum VIPViewType : int
    {
        VIP,                    //查看、购买VIP礼包
        CHARGE,                //充值，推送Native
    }
}
