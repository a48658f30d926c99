/*
 * Holds the asset bundle name from which the ranking configuration loads the rank panel view.
 */
using System;

public class RankAssetBundleName
{
    public static readonly String Rank = "Rank";
}
