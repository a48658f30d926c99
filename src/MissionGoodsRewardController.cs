using UnityEngine;

using bralania.god.basal;
using bralania.god.main;

/// <summary>
/// Goods reward popup that MissionUtil loads and queues as pop box 1; closing it asks the pop box
/// queue to close that box.
/// </summary>
class MissionGoodsRewardController : MonoBehaviour
{
    public GameObject awardItemList;
    public GameObject closeBtn;

    void OnEnable()
    {
        UIEventListener.Get(closeBtn).onClick = CloseHandler;
    }

    void OnDisable()
    {
        UIEventListener.Get(closeBtn).onClick = null;
    }

    private void CloseHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
    }

    public void UpdateData(AwardPack awardPack)
    {
        awardItemList.GetComponent<AwardItemListController>().AwardPack = awardPack;
    }
}
