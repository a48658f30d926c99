/*
 * Exposes the mission events through a single MissionEvents handle taken from the app context. The
 * two Event objects live in static fields of the extension class, so every handle returns the same
 * instances and the self parameter is ignored. MissionEventArgs carries the mission whose state
 * changed.
 */
using bralania.core;
using bralania.god.mission;

/// <summary>
/// 任务相关事件类
/// </summary>
internal class MissionEvents
{
    /// <summary>
    /// The private constructor keeps INS the only instance.
    /// </summary>
    private MissionEvents()
    {
    }

    public static readonly MissionEvents INS = new MissionEvents();
}


/// <summary>
/// 任务相关扩展类
/// </summary>
static class MissionEventsEx
{
    /// <summary>
    /// MissionSOHandler triggers this with null args after mission packs arrive.
    /// </summary>
    private static Event<System.EventArgs, object> onMissionOwnerChange = new Event<System.EventArgs, object>("MissionOwnerChange");

    public static Event<MissionEventArgs, object> OnMissionStateChange = new Event<MissionEventArgs, object>("MissionStateChange");

    public static MissionEvents GetMissionEvents(this bralania.core.AppContext context)
    {
        return MissionEvents.INS;
    }


    /// <summary>
    ///  任务拥有者变化
    ///  
    ///  回调参数:
    ///  无
    /// </summary>
    public static Event<System.EventArgs, object> GetOnMissionOwnerChange(this MissionEvents self)
    {
        return onMissionOwnerChange;
    }

    /// <summary>
    /// 任务状态发生变化时回调
    /// msg事件消息中携带的数据:
    /// Mission
    /// 任务状态变化的任务
    /// </summary>
    public static Event<MissionEventArgs, object> GetOnMissionStateChange(this MissionEvents self)
    {
        return OnMissionStateChange;
    }
}
internal class MissionEventArgs : System.EventArgs
{
    public MissionEventArgs(Mission mission)
    {
        this.Mission = mission;
    }

    public Mission Mission { get; private set; }
}
