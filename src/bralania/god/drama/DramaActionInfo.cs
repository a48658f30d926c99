/*
 * Drama action data: type, parameter, an integer Delay, and a factory that creates the action.
 */
namespace bralania.god.drama
{
    public interface DramaActionInfo
    {
        DramaActionType Type { get; }
        DramaActionParam Param { get; }
        int Delay { get; }
        DramaAction CreateAction();
    }
}
