/// <summary>
/// Union activities; UnionActivityTypes gives each its text.
/// </summary>
public enum UnionActivityType
{
    UNION_FEAST = 1,
    UNION_WAR = 2,
}
