/*
 * Keeps the FighterWare chosen for one icon slot and hands it to the WareIconController on the
 * wareIcon object. Setting the property only raises a flag, and the next Update passes a non-null
 * value on to the icon. ResetIcon and ShowEffect look the controller up on demand, so they work
 * even before Start has run.
 */
using bralania.god.ware;

using UnityEngine;


internal class SelectWareController : MonoBehaviour
{
    public GameObject wareIcon;

    private FighterWare fighterWare;

    private WareIconController wareIconController;

    private bool isChanged;

    public FighterWare FighterWare
    {
        get
        {
            return this.fighterWare;
        }
        set
        {
            this.fighterWare = value;
            // Update reads and clears this flag, so several sets within one frame reach the icon
            // as a single assignment.
            isChanged = true;
        }
    }

    public void ResetIcon()
    {
        FighterWare = null;
        GetController();
        wareIconController.ResetIcon();
    }

    public void ShowEffect()
    {
        GetController();
        wareIconController.ShowEffect();
    }

    private void GetController()
    {
        if (wareIconController == null)
        {
            wareIconController = wareIcon.GetComponent<WareIconController>();
        }
    }

    private void Start()
    {
        GetController();
    }

    private void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            // A null value, such as the one ResetIcon sets, clears the flag but is not passed on.
            if (fighterWare != null)
            {
                wareIconController.FighterWare = fighterWare;
            }
        }
    }
}
