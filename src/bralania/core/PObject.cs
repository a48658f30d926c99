namespace bralania.core
{
    /// <summary>
    /// Marks an object that a PObjectProvider hands to Lua in its place.
    /// </summary>
    public interface PObject
    {
    }
}
