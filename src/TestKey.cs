/*
 * Attribute-tagged type 1010 with one string key tagged as field 1, printed by ToString.
 */
using bralania.core;

[ProtoExContract(1010)]
public class TestKey
{
    [ProtoExField(1)]
    public string key = null;

    public override string ToString()
    {
        return "TestKey{key:" + key + "}";
    }
}
