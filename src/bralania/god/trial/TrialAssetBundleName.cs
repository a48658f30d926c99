/*
 * Asset bundle that holds both trial panel prefabs.
 */
using bralania.god.common;
namespace bralania.god.trial {
    class TrialAssetBundleName {


        public static readonly string TRIAL_PANEL = "TrialPanel";
    }
}
