/*
 * Exposes the progress bar's foreground sprite so callers can change its draw depth or its sprite
 * name.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;

internal class CommonProgressBarController : MonoBehaviour
{
    public GameObject foreground;

    public void SetForegroundDepth(int depth)
    {
        foreground.GetComponent<UISprite>().depth = depth;
    }

    public void SetForeground(string name)
    {
        foreground.GetComponent<UISprite>().spriteName = name;
    }
}
