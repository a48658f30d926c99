/*
 * Exposes the arena's six events through extension methods on a single ColosseoEvents instance,
 * reached from the AppContext, so callers write context.GetColosseoEvents().GetOnX(). The events
 * sit in static fields. The instance only serves as a receiver for the extension methods, and each
 * getter returns the same shared event whichever context or instance it is called on.
 * ColosseoRankChangeEvent carries the ranks and award of a rank change. ColosseoEventHandler
 * stores it and reads it later when a battle closes.
 */
using System;
using bralania.core;
using bralania.god.ranking;
using bralania.god.basal;

class ColosseoEvents
{
    /// <summary>
    /// The private constructor makes INS the only instance that can exist.
    /// </summary>
    private ColosseoEvents() { }

    public static readonly ColosseoEvents INS = new ColosseoEvents();
}

static class ColosseoEventsEx
{
    //竞技场发生改变时
    private static Event<EventArgs, object> OnColosseoChange = new Event<EventArgs, object>("ColosseoChange");
    //竞技场CD倒计时结束
    private static Event<EventArgs, object> OnChallengeCDFinish = new Event<EventArgs, object>("ChallengeCDFinish");
    //排行榜面板发生改变
    private static Event<EventArgs, object> OnColosseoRankPanelChange = new Event<EventArgs, object>("ColosseoRankPanelChange");
    //竞技场新的记录
    private static Event<EventArgs, object> OnColosseoNewRecord = new Event<EventArgs, object>("ColosseoRecordChange");
    //竞技场排名发生改变
    private static Event<ColosseoRankChangeEvent, object> OnColosseoRankChange = new Event<ColosseoRankChangeEvent, object>("ColosseoRankChange");
    //竞技场记录改变
    private static Event<EventArgs, object> OnColosseoRecordChange = new Event<EventArgs, object>("ColosseoRecordChange");

    /// <summary>
    /// The context argument is not read, so any AppContext yields the same INS.
    /// </summary>
    public static ColosseoEvents GetColosseoEvents(this AppContext context)
    {
        return ColosseoEvents.INS;
    }

    public static Event<EventArgs, object> GetOnColosseoChange(this ColosseoEvents self)
    {
        return OnColosseoChange;
    }

    public static Event<EventArgs, object> GetOnChallengeCDFinish(this ColosseoEvents self)
    {
        return OnChallengeCDFinish;
    }

    public static Event<EventArgs, object> GetOnColosseoRankPanelChange(this ColosseoEvents self)
    {
        return OnColosseoRankPanelChange;
    }

    public static Event<EventArgs, object> GetOnColosseoNewRecord(this ColosseoEvents self)
    {
        return OnColosseoNewRecord;
    }

    public static Event<ColosseoRankChangeEvent, object> GetOnColosseoRankChange(this ColosseoEvents self)
    {
        return OnColosseoRankChange;
    }

    public static Event<EventArgs, object> GetOnColosseoRecordChange(this ColosseoEvents self)
    {
        return OnColosseoRecordChange;
    }
}

class ColosseoRankChangeEvent : EventArgs
{
    /// <summary>
    /// The constructor only copies its arguments, and the setters are private, so the values are
    /// fixed once the object is built.
    /// </summary>
    public ColosseoRankChangeEvent(int rank, int highestRank, int oldHighestRank, AwardPack awardPack, bool highRank)
    {
        Rank = rank;
        HighestRank = highestRank;
        OldHighestRank = oldHighestRank;
        AwardPack = awardPack;
        HighRank = highRank;
    }

    public static ColosseoRankChangeEvent Create(int rank, int highestRank, int oldHighestRank, AwardPack awardPack, bool highRank)
    {
        return new ColosseoRankChangeEvent(rank, highestRank, oldHighestRank, awardPack, highRank);
    }

    public int Rank { get; private set; }
    public int HighestRank { get; private set; }
    /// <summary>
    /// The rank-high popup receives OldHighestRank together with HighestRank so it can show both
    /// the previous best rank and the new one.
    /// </summary>
    public int OldHighestRank { get; private set; }
    public AwardPack AwardPack { get; private set; }
    /// <summary>
    /// ColosseoEventHandler shows the rank-up popup after a battle only when this flag is true.
    /// </summary>
    public bool HighRank { get; private set; }
}
