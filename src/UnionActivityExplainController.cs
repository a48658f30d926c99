/*
 * Shows the rules text for one union activity: assigning Type fills both rule labels, shows the
 * panel that matches the type and hides the other.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.union;

class UnionActivityExplainController : MonoBehaviour
{
    public GameObject feastExplainLabel;
    public GameObject warExplainLabel;
    public GameObject feastPanel;
    public GameObject warPanel;
    public GameObject warScrollView;

    private UnionActivityType type;

    public UnionActivityType Type
    {
        get { return type; }
        // Both labels are written on each assignment whatever the type; only panel visibility
        // depends on it. A type that is neither UNION_FEAST nor UNION_WAR hides both panels.
        set
        {
            type = value;
            string feastStr = "1、每日10:00-22:00可开启\n2、只能会长或副会长开启，开启需要公会建设\n3、开启后2小时内可在主界面领取奖励\n4、奖励内容含体力和金币，数量与公会等级有关\n5、每个玩家每天只能领取一次公会盛宴奖励";
            string warStr = "1、开启时间：每周二、五18:00，持续24小时；\n2、公会参与条件：所有公会等级≥2级且公会总战力排名≤100名的公会，不含处于解散状态的公会；\n3、匹配规则：按照公会总战力的排名进行匹配，每两个一组，若某个公会未匹配到，则发放轮空奖励；\n4、成员参与条件：所有已匹配公会的所有成员均可参与，但在城堡战开启后再加入的成员则不可参与，城堡战期间也不可退出公会；\n5、城堡驻守：每个公会均有24座城堡，由本公会城堡战防守阵容战力前24名的玩家驻守；\n6、防守阵容：城堡战防守阵容可在公会-活动界面进行调整，也可在开启后自己驻守的城堡里调整；\n7、城堡难度：每个城堡均有5个难度，难度越高战力也越高；\n8、攻打：公会成员可对敌方公会任意城堡的任意难度进行攻打，每攻破一个可为本方公会增加1星，已攻破的城堡难度在修理前无法再被攻打；\n9、修理：公会成员也可对本方已被攻破的城堡进行修理，每修理一个可减少敌方公会1星；\n10、行动力：攻打和修理需消耗行动力，开启后每位成员初始有2点行动力，每2小时恢复一点，攻打成功消耗1点（失败不扣），修理成功消耗2点\n11、胜负判定：①当某个公会的总星数达到120星，则该公会直接获得胜利；②城堡战结束时，星数高的一方获得胜利，若星数一样，则算作平局\n12、奖励：①攻打奖励：攻打成功后可获得公会贡献,难度越高数量也越高；②修理奖励：修理成功后可获得公会贡献，数量随机；③城堡战奖励：城堡战结束之后，无论胜、负、平局、轮空，均可获得公会建设、个人公会贡献、金币、钻石奖励";
            GodUnityUtil.SetLabelText(feastExplainLabel, feastStr, GodColor.YELLOW, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(warExplainLabel, warStr, GodColor.LIGHT_GOLD, UILabel.Effect.Shadow);
            feastPanel.SetActive(type.Equals(UnionActivityType.UNION_FEAST));
            warPanel.SetActive(type.Equals(UnionActivityType.UNION_WAR));
            // Resets the war scroll view on every assignment, including when the feast panel is
            // the one shown, so a reopened war panel does not keep an old scroll offset.
            warScrollView.GetComponent<UIScrollView>().ResetPosition();
        }
    }
}
