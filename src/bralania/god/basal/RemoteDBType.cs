/*
 * Remote storage categories: GUIDE = 1 for the new-player guide and DRAMA = 2.
 */
namespace bralania.god.basal
{
    public enum RemoteDBType
    {
        GUIDE = 1,		// 新手引导系统
		DRAMA = 2,      // 戏剧系统
    }
}
