/*
 * Holds the single static string constant Common for shared use.
 */
namespace bralania.god.common
{
    public class CommonAssetBundleName
    {
        public CommonAssetBundleName()
        {
            
        }

        public static readonly string Common = "Common";
    }
}
