namespace bralania.god.contentTip
{
    /// <summary>
    /// Values run from 0 to 37 without gaps; DEFAULT differs from the others only by text color.
    /// </summary>
    public enum ContentTipType
    {
		DEFAULT      = 0,	//默认只有文字颜色有所区分
		NORMAL = 1,
        BLACK = 2,
        MYSTICAL = 3,
        EXCHANGE = 4,
		CAMPAIGN_BOX = 5,//活动界面宝箱奖励
        CAMPAIGN_BOX_NORMAL = 6, //普通活动界面宝箱奖励
        CAMPAIGN_BOX_ELITE = 7, //精英活动界面宝箱奖励
		TREASURE_BOX = 8,//寻宝界面宝箱奖励
        COLOSSEO = 9,    //竞技场排行
        WARE = 10,        //道具背包
        GENERAL = 11,     //英雄系统
        TOTEM = 12,       //龙穴试炼
        DAILY_MISSION = 13,//日常任务
        GOAL_MISSION = 14,//成长任务
        ACTIVITY = 15,//活动
        SIGN = 16,//签到
        OPEN_GIFT = 17,//开服七天礼
        LEVEL_GIFT = 18,//冲级活动
        ANNOUNCEMENT = 19,//公告
        CHAT = 20,//聊天
        MAIL = 21,//邮件
        OS_ENERGY = 22,  //体力购买
        OS_CAMPAIGN = 23,//竞技场购买
        FUND = 24,//全民基金
        PAY_PLAN_ACTIVITY = 25,//充值计划
        OS_DAILY_PAY_PLAN = 26,//每日充值
        OS_ACCUMULATE_PAY_PLAN = 27,//累计充值
        SWITCH_ACTIVITY = 28,//活动界面
        ENERGY_ACTIVITY = 29,//体力购买界面
        DAILY_PAY_PLAN_ACTIVITY = 30,//每日充值活动
        ACCUMULATE_PAY_PLAN_ACTIVITY = 31,//累计充值活动
        ACCUMULATE_CONSUME_ACTIVITY = 32,//累计消费
        ACCUMULATE_LOGIN_ACTIVITY = 33,//累计登陆奖励
        OS_ACCUMULATE_CONSUME = 34,//累计消费活动
        OS_TREASURE_BOX = 35,//寻宝活动界面
        TREASURE_BOX_ACTIVITY = 36,//龙鳞寻宝活动
        UNION_WAR_CHAT = 37,

    }
}
