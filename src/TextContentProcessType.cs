/// <summary>
/// How a text parameter is turned into display text (TextContentProcessTypes.GetContent).
/// </summary>
public enum TextContentProcessType {
    NULL,
    ITEM_NAME,
    UNION_POSITION,
    ACTION_NAME,
    FIGHTER_STAR,
    ACTIVITY_NAME,
    CARD_NAME,
    CARD_AWARD_NUM,
    UNION_WAR_RESULT_DESC,
    CAMPAIGN_TYPE_NAME,
    CAMPAIGN_CHAPTER_NUM,
    UNION_WAR_CASTLE_DEGREE,
    LIMIT_RANK_TYPE_DESC,
}
