/*
 * Forwards the skip button's click to God.DramaManager.Skip.
 */
using bralania.god.basal;
using bralania.god.drama;
using UnityEngine;

public class SkipDramaBoxController : MonoBehaviour
{
    public void SkipBtnClickHandler()
    {
        God.DramaManager.Skip();
    }
}
