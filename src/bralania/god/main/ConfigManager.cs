/*
 * Declares config loading: Init returns a CResult, and named configs can be read as text or as raw
 * bytes.
 */
using bralania.god.basal;

namespace bralania.god.main
{
    public interface ConfigManager
    {
        CResult Init();
        string GetConfigText(string name);
        byte[] GetConfigBytes(string name);
    }
}
