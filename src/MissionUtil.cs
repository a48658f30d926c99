/*
 * Loads the mission goods reward prefab and passes the award pack through as the load callback's
 * custom argument. The callback fills the panel with that pack and then asks the main events to
 * open it as a pop box.
 */
using bralania.god.basal;

public static class MissionUtil
{
    public static void ShowGoodsReward(AwardPack awardPack)
    {
        God.AS.Load<UnityEngine.GameObject, AwardPack>(MissionAssetBundleName.Mission, "MissionGoodsRewardPanel", LoadCallback, awardPack);
    }

    /// <summary>
    /// 载入资源的回调
    /// </summary>
    /// <param name="obj">view根节点</param>
    /// <param name="awardPack">自定义参数</param>
    private static void LoadCallback(UnityEngine.GameObject obj, AwardPack awardPack)
    {
        obj.GetComponent<MissionGoodsRewardController>().UpdateData(awardPack);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(obj, RequestPopBoxOpenArgs.Create(1, obj));
    }
}
