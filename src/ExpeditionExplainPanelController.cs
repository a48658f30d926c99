/*
 * Help panel for the expedition mode. On start it wires the close button and fills two labels with
 * fixed text: the rules in yellow and a closing hint in white. Closing steps back from this panel
 * and then asks the main module to restore its pop-up box.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;

class ExpeditionExplainPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject explainLabel;
    public GameObject descLabel;

    void Start()
    {
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;

        GodUnityUtil.SetLabelText(explainLabel, "1、20级及以上诸神或神兽方可参加\n2、在单轮挑战过程中，敌我双方的生命值和怒气值都不会重置\n3、每天有一次重置机会（V10两次、V13三次），重置后回到第一关并且所有血量和怒气回到初始值\n4、挑战成功后即可开启宝箱，宝箱内含大量金币、积分和道具\n5、挑战成功后有概率触发神秘层，挑战神秘层可获得丰厚奖励，但仍继承所有生命和怒气\n6、主角在每次战斗后同样会继承血量和怒气，若主角死亡，可满血复活，怒气回到初始值；主角复活有次数限制，每轮2次，若无复活次数且主角死亡，则不可再继续挑战，神秘层也共享复活次数", GodColor.YELLOW, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(descLabel, "点任意地方可以关闭此界面", GodColor.WHITE, UILabel.Effect.Shadow);
    }
    private void OnClickCloseBtnHandler(GameObject obj)
    {
        //隐藏自己
        God.AS.Back(gameObject);
        //恢复弹出框
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
    }
}
