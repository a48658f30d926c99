/*
 * Numbers the mission categories with explicit values that are not contiguous: 3 and 14 to 21 are
 * unused. An int cast to MissionType can therefore match no named member.
 */
namespace bralania.god.mission
{
    public enum MissionType
    {
        /// <summary>
        /// NULL is 0, which is the default value of any MissionType field that is never set.
        /// </summary>
        NULL                                = 0,
        DAILY                               = 1,	    //日常
        GOAL                                = 2,	    //成就
        LEVEL_GIFT                          = 4,	    //等级礼包
        CARD                                = 5,        //月卡
        MEAL                                = 6,        //饭票

        OS_ENERGY                           = 7,    //推送体力，体力反馈活动
        OS_CAMPAIGN                         = 8,    //限时副本，精英副本
        OS_DAILY_PAY_PLAN                   = 9,    //日充计划
        PAY_PLAN_ACTIVITY                   = 10,   //充值计划，日充计划，累充计划，累消计划，累登计划
        OS_ACCUMULATE_PAY_PLAN              = 11,   //累充计划
        OS_ACCUMULATE_CONSUME               = 12,   //累计消费
        OS_TREASURE_BOX                     = 13,   //特惠宝箱
        // ReSharper disable InconsistentNaming
        ENERGY_FEEDBACK_ACTIVITY            = 22,
        /// <summary>
        /// The activity values from 22 upward are separate members from the OS_ values 7 to 13,
        /// although some of them carry similar names.
        /// </summary>
        DAILY_PAY_PLAN_ACTIVITY             = 23,
        ACCUMULATE_PAY_PLAN_ACTIVITY        = 24,
        ACCUMULATE_CONSUME_ACTIVITY         = 25,
        ACCUMULATE_LOGIN_ACTIVITY           = 26,
        TREASURE_BOX_ACTIVITY               = 27,
        // ReSharper restore InconsistentNaming
    }
}
