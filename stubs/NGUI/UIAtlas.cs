// Stands in for NGUI's UIAtlas: a named set of sprites. Only the sprite names are kept (no textures).
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    /// <summary>
    /// The names of the sprites the atlas holds.
    /// </summary>
    public List<string> spriteNames = new List<string>();

    /// <summary>
    /// The names that start with the prefix, in name order.
    /// </summary>
    public List<string> GetListOfSprites(string prefix)
    {
        List<string> list = new List<string>();
        foreach (string n in spriteNames)
        {
            if (string.IsNullOrEmpty(prefix) || n.StartsWith(prefix))
            {
                list.Add(n);
            }
        }
        list.Sort(string.CompareOrdinal);
        return list;
    }
}
