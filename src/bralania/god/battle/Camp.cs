namespace bralania.god.battle
{
    /// <summary>
    /// 方位阵营
    /// </summary>
	public enum Camp
	{
        /// <summary>
        /// 攻方，右
        /// </summary>
        ATTACK = 1,
        
        /// <summary>
        /// 防方，左
        /// </summary>
        DEFEND = 0,
	}
}
