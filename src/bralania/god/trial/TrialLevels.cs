/*
 * Maps each trial difficulty to its display text. The map is filled once in the static constructor
 * and read through an extension method on the enum.
 */
using System.Collections.Generic;

namespace bralania.god.trial
{
    public static class TrialLevels
    {
        private static Dictionary<TrialLevel, ED1<string>> trialLevelDescMap;

        /// <summary>
        /// Exactly four levels get an entry. Any other value passed to GetDesc throws
        /// KeyNotFoundException from the dictionary indexer.
        /// </summary>
        static TrialLevels()
        {
            Dictionary<TrialLevel, ED1<string>> map = new Dictionary<TrialLevel, ED1<string>> ();
            map.Add(TrialLevel.EASY, ED1<string>.N("简单"));
            map.Add(TrialLevel.NORMAL, ED1<string>.N("普通"));
            map.Add(TrialLevel.HARD, ED1<string>.N("困难"));
            map.Add(TrialLevel.PURGATORY, ED1<string>.N("炼狱"));
            trialLevelDescMap = map;
        }

        public static string GetDesc(this TrialLevel self)
        {
            // V1 is the text wrapped by ED1 when the map was built.
            return trialLevelDescMap[self].V1;
        }
    }
}
