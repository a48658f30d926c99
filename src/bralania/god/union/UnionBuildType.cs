namespace bralania.god.union
{
    /// <summary>
    /// Kind of union building action, parsed from UnionBuildModel.BuildType; the number picks the
    /// BuildTitle/BuildingIcon sprites.
    /// </summary>
    public enum UnionBuildType
    {
        PRIMARY = 1,
        MIDDLE = 2,
    }
}
