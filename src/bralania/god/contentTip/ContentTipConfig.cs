using bralania.god.basal;

namespace bralania.god.contentTip
{
    /// <summary>
    /// Registers the red point hint domain.
    /// </summary>
    class ContentTipConfig : Config
    {
        protected override void ConfigDomain()
        {
            base.ConfigDomain();

            God.RegisterDomain(typeof(ContentTipOwner), new ContentTipOwner());
        }
    }
}
