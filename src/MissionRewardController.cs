using UnityEngine;

using bralania.god.mission;
using bralania.god.common;
using bralania.god.main;

/// <summary>
/// Reward box of a rewarded mission: its name and awards. DTOHandler opens it with the mission's
/// item ID.
/// </summary>
class MissionRewardController : MonoBehaviour
{
    public GameObject title;
    public GameObject awardItemList;
    public GameObject closeBtn;

    void OnEnable()
    {
        UIEventListener.Get(closeBtn).onClick = CloseHandler;
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RECEIVE);
    }

    private void CloseHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.CloseView(ViewKeys.MISSION_REWARD_VIEW);
    }

    public void UpdateMission(int itemID)
    {
        MissionModel model = DomainUtil.ItemModelOwner.GetModel<MissionModel>(itemID);
        GodUnityUtil.SetLabelText(title, model.Name, UILabel.Effect.Shadow);
        awardItemList.GetComponent<AwardItemListController>().AwardPack = model.GetAwardPack();
    }
}
