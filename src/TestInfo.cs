/*
 * Mutable record with a name and an age behind read-write properties; it is the element type of
 * TestInfoList.
 */
using UnityEngine;

public class TestInfo
{
    private string name;
    private int age;

    public string Name
    {
        get
        {
            return this.name;
        }
        set
        {
            this.name = value;
        }
    }

    public int Age
    {
        get
        {
            return this.age;
        }
        set
        {
            this.age = value;
        }
    }
}
