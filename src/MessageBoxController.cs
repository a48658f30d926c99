/*
 * Shows one message box at a time inside a container view and puts it away once the container has
 * shrunk to zero scale. The open handler parents the box, raises its panel depths, and then either
 * tweens in or snaps to full scale at the requested position. A click or drag calls CloseToolTip
 * to shrink the container, and Update then returns the box and closes the view.
 */
using UnityEngine;
using bralania.god.common;
using bralania.core;
using bralania.god.main;
using bralania.god.campaign;

public class MessageBoxController : MonoBehaviour
{
    private GameObject messageBox;
    private TweenScale TS;
    private EventInfo<RequestMessageBoxOpenEventArgs, object> info;
    // Use this for initialization
    void Start()
    {
        MainEventsEx.GetMainEvents(God.Context).onRequestMessageBoxOpen.Add(
            ToolTipOpenedHandler);
        TS = gameObject.GetComponent<TweenScale>();
        TS.PlayReverse();
    }

    void Update()
    {
        if (God.ViewManager == null) { return; }
        // Closing is detected by polling: on any frame where the scale is zero, the box goes back
        // to God.AS and the view is closed if it still exists.
        if (gameObject.transform.localScale == Vector3.zero) {
            God.AS.Back(messageBox);

            if (God.ViewManager.HasView(ViewKeys.MESSAGE_BOX_CONTAINER_VIEW)) {
                God.ViewManager.CloseView(ViewKeys.MESSAGE_BOX_CONTAINER_VIEW);
            }
        }
    }
    void OnDestroy()
    {
        MainEventsEx.GetMainEvents(God.Context).onRequestMessageBoxOpen.Remove(
            ToolTipOpenedHandler);
    }
    private void OnClick() {
        CloseToolTip();
    }
    private void OnDrag()
    {
        CloseToolTip();
    }
    private void ToolTipOpenedHandler(EventInfo<RequestMessageBoxOpenEventArgs, object> info)
    {
        // While the container view is already open, a new box is handed straight back, so only the
        // first box stays.
        if (God.ViewManager.GetView(ViewKeys.MESSAGE_BOX_CONTAINER_VIEW).State == bralania.god.basal.View.ViewState.OPENED)
        {
            God.AS.Back(info.Args.Box);
            return;
        }
        this.info = info;
        God.ViewManager.OpenView(ViewKeys.MESSAGE_BOX_CONTAINER_VIEW, null);
        gameObject.SetActive(true);
        messageBox = info.Args.Box;
        GodUnityUtil.AddChild(gameObject, messageBox);
        UIPanel[] panels = messageBox.GetComponentsInChildren<UIPanel>(true);
        // Each child panel gets the next depth above the box panel's depth plus 6000, so with a
        // base depth of 10 the panels get 6011, 6012 and so on.
        int depth = God.UI.BoxPanel.GetComponent<UIPanel>().depth + 6000;
        foreach (UIPanel panel in panels)
        {
            depth++;
            panel.depth = depth;
        }
        GodUnityUtil.ResetScale(messageBox);
        if (info.Args.UseAnime)
        {
            TS.PlayForward();
        }
        else {
            gameObject.transform.localScale = Vector3.one;
            messageBox.transform.position = info.Args.Position;
        }
    }

    private void CloseToolTip() {
        // This reads the info stored by the open handler, so it relies on a box having been opened
        // first.
        if (info.Args.UseAnime)
        {
            TS.PlayReverse();
        }
        else {
            gameObject.transform.localScale = Vector3.zero;
        }
    }
}
