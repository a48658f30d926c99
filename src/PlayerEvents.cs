/*
 * Groups the player-related events as readonly fields of one shared instance, PlayerEvents.INS.
 * Code reaches that instance through the GetPlayerEvents extension on AppContext, triggering and
 * listening on the fields by name. PlayerUpgradedArgs carries the old and new level for
 * onPlayerUpgraded and is built only through its Create factory.
 */
using System;
using bralania.core;

public class PlayerEvents
{
    public readonly Event<EventArgs, object> onChangedRoleDomain = new Event<EventArgs, object>("ChangedRoleDomain"); //角色信息被更改
    public readonly Event<EventArgs, object> onVIPOwnerChanged = new Event<EventArgs, object>("VIPOwnerChanged"); //角色vip被更改
    public readonly Event<PlayerUpgradedArgs, object> onPlayerUpgraded = new Event<PlayerUpgradedArgs, object>("PlayerUpgraded"); //角色升级
    public readonly Event<EventArgs, object> onVIPLevelUpgraded = new Event<EventArgs, object>("VIPLevelUpgraded"); //角色VIP升级
    public readonly Event<EventArgs, object> onCreateNameSucc = new Event<EventArgs, object>("CreateNameSucc"); //角色第一次取名成功
    public readonly Event<EventArgs, object> onPlayerFightersPowerChanged = new Event<EventArgs, object>("PlayerFightersPowerChanged"); //角色总战力被更改
    public readonly Event<object, object> onPayPlanOwnerChanged = new Event<object, object>("PayPlanOwnerChanged");

    public readonly Event<int,object> onPaySuccess = new Event<int, object>("PaySuccess");  //充值成功
    public readonly Event<object, object> onUpdateActivity = new Event<object, object>("UpdateActivity");

    /// <summary>
    /// Every caller shares this single instance, so listeners added anywhere hear triggers from
    /// anywhere.
    /// </summary>
    public static readonly PlayerEvents INS = new PlayerEvents();
}

public static class PlayerEventsEX
{
    /// <summary>
    /// The context argument is ignored; every AppContext returns the same INS.
    /// </summary>
    public static PlayerEvents GetPlayerEvents(this AppContext context)
    {
        return PlayerEvents.INS;
    }
}

public class PlayerUpgradedArgs
{
    private int oldLevel;
    private int newLevel;

    /// <summary>
    /// Private, so instances come only from Create and cannot be changed afterwards.
    /// </summary>
    private PlayerUpgradedArgs(int oldLevel, int newLevel)
    {
        this.oldLevel = oldLevel;
        this.newLevel = newLevel;
    }

    public static PlayerUpgradedArgs Create(int oldLevel, int newLevel)
    {
        return new PlayerUpgradedArgs(oldLevel, newLevel);
    }

    public int OldLevel
    {
        get { return oldLevel; }
    }

    public int NewLevel
    {
        get { return newLevel; }
    }

}
