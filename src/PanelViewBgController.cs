using UnityEngine;
using bralania.god.main;
using bralania.core;

public class PanelViewBgController : MonoBehaviour
{
    ///
    /// This is based on the assumption
    /// that only one UIPanel is set
    /// to active at one time
    ///
    private static GameObject thisGameObject = null;

    public static GameObject CreateBg()
    {
        // Throws if no PanelViewBgController has run Awake yet, because the template is still
        // null.
        var bg = GameObject.Instantiate(thisGameObject) as GameObject;
        bg.SetActive(true);
        return bg;
    }

    void Awake()
    {
        // The first instance to wake becomes the template and is hidden; any later instance stays
        // active and is not used as the template.
        if(thisGameObject == null)
        {
            thisGameObject = gameObject;
            gameObject.SetActive(false);
        }
    }
}
