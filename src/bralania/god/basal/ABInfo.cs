/*
 * Describes one packaged file by name, file name, MD5 text and size, and exposes its AssetInfo
 * entries for enumeration or lookup by name, either one entry or an array.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.basal
{
	public interface ABInfo : IEnumerable, IEnumerable<AssetInfo>
	{
		string Name { get; }

		string FileName { get; }

		string MD5 { get; }

		int FileSize { get; }

		int AssetInfoCount { get; }

		AssetInfo GetAssetInfo(string name);

		AssetInfo[] GetAssetInfos(string name);

		bool HasAssetInfo(string name);
	}// end of interface ABInfo
}// end of namespace bralania.god.basal
