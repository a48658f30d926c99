/*
 * Holds the TestInfo records that TextLoad deserializes from JSON.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestInfoList
{
    public List<TestInfo> testInfoList;
}
