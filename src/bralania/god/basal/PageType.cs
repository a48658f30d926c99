namespace bralania.god.basal
{
    /// <summary>
    /// Values start at 1, so a default zero is not a valid direction.
    /// </summary>
    public enum PageType
    { 
        /// <summary>
        /// prev page
        /// </summary>
        PREV = 1,
        /// <summary>
        /// next page
        /// </summary>
        NEXT = 2,
    }
}
