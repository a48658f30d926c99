/*
 * Element loading progress: not loaded, loading, then loaded, numbered 0 to 2.
 */
namespace bralania.god.battlestage
{
    public enum StageElementState
    {
        // 未加载
        NOT_LOADED = 0,

        // 加载中
        LOADING = 1,

        // 加载完成
        LOADED = 2,
    }
}
