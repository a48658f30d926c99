namespace bralania.god.union
{
    /// <summary>
    /// The two sides of a union war: the player's own union and the opponent.
    /// </summary>
    public enum UnionWarCampType
    {
        OWN_SIDE = 1,
        OPPONENT = 2,
    }
}
