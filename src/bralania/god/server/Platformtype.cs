namespace bralania.god.server
{
    /// <summary>
    /// The platform that a login names. GodAuthorizer sends iOS in the anti-addiction slot of Login
    /// and Relogin, where 0 means an adult player.
    /// </summary>
    public enum Platformtype
    {
        iOS = 0,
    }
}
