/*
 * Names the asset bundle from which FormationConfig loads the formation UI prefab.
 */
namespace bralania.god.formation
{
    public class FormationAssetBundleName
    {
        public static readonly string BASIC = "Formation";
    }
}
