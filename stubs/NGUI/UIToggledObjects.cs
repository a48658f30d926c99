// Stands in for NGUI's UIToggledObjects: objects shown while the UIToggle on the same object is on
// (activate) or off (deactivate).
using System.Collections.Generic;
using UnityEngine;

public class UIToggledObjects : MonoBehaviour
{
    public List<GameObject> activate = new List<GameObject>();
    public List<GameObject> deactivate = new List<GameObject>();

    public void Toggle(bool isActive)
    {
        foreach (GameObject go in activate)
        {
            if (go != null)
            {
                go.SetActive(isActive);
            }
        }
        foreach (GameObject go in deactivate)
        {
            if (go != null)
            {
                go.SetActive(!isActive);
            }
        }
    }
}
