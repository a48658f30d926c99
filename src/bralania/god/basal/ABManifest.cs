/*
 * Index of ABInfo records by name, with a count, existence checks and prefix-filtered enumeration.
 */
using System.Collections.Generic;

namespace bralania.god.basal
{
	public interface ABManifest
	{
		ICollection<string> ABNames { get; }

		ABInfo GetABInfo(string abName);

		bool HasABInfo(string abName);

		int ABInfoCount { get; }

		IEnumerable<ABInfo> GetABInfosByPrefix(string prefix);
	}
}
