namespace bralania.god.activity
{
    /// <summary>
    /// 签到状态. SignRewardItemDTO.state is cast to it; the numbers follow MissionState, whose
    /// FINISHED and REWARDED states the server sends in the same way.
    /// </summary>
    public enum SignState
    {
        FINISHED = 5,
        REWARDED = 6,
    }
}
