/// <summary>
/// Actions on a union member in the member action box; UnionActionTypes gives each its text.
/// </summary>
public enum UnionActionType
{
    CHECK = 1,
    SECRET = 2,
    KICK = 3,
    APPOINT = 4,
    RELIEVE = 5,
    TRANSFER = 6,
}
