/*
 * Hosts the shared confirm box. Open requests show the container view and background and remember
 * the box object. The next Update parents that box under this object and gives every panel under
 * it a depth above the box panel. Close requests hide the view and give the box back through
 * God.AS. Handlers stay subscribed from Start until OnDestroy.
 */
using UnityEngine;
using bralania.god.common;
using bralania.core;

public class ConfirmBoxController : MonoBehaviour
{
    public GameObject bg;

    private GameObject box;
    private bool changed;

    public ConfirmBoxController()
    {
    }

    void Start()
    {
        MainEvents e = MainEventsEx.GetMainEvents(God.Context);
        e.onRequestConfirmBoxOpen.Add(RequestConfirmBoxOpenHandler);
        e.onRequestConfirmBoxClose.Add(RequestConfirmBoxCloseHandler);
    }

    void OnDestroy()
    {
        MainEvents e = MainEventsEx.GetMainEvents(God.Context);
        e.onRequestConfirmBoxOpen.Remove(RequestConfirmBoxOpenHandler);
        e.onRequestConfirmBoxClose.Remove(RequestConfirmBoxCloseHandler);
    }

    void Update()
    {
        if (changed)
        {
            changed = false;
            GodUnityUtil.AddChildAndReset(box, gameObject);

            UIPanel[] panels = gameObject.GetComponentsInChildren<UIPanel>(true);
            // Depths start one above the box panel's depth plus 6000. For example, a box panel at
            // depth 10 gives child panels 6011, 6012 and so on, in GetComponentsInChildren order.
            int depth = God.UI.BoxPanel.GetComponent<UIPanel>().depth + 6000;
            foreach (UIPanel panel in panels)
            {
                depth++;
                panel.depth = depth;
            }
        }
    }

    private void RequestConfirmBoxCloseHandler(EventInfo<System.EventArgs, object> info)
    {
        // Cancels any attach still pending from an open request, so Update will not parent a box
        // that has just been given back.
        changed = false;

        God.ViewManager.CloseView(ViewKeys.CONFIRM_BOX_CONTAINER_VIEW);
        God.AS.Back(box);
        box = null;
    }

    private void RequestConfirmBoxOpenHandler(EventInfo<RequestConfirmBoxArgs, object> info)
    {
        God.ViewManager.OpenView(ViewKeys.CONFIRM_BOX_CONTAINER_VIEW);
        bg.SetActive(true);
        // A different box replaces the current one, which is given back first; the same box
        // reopened is kept.
        if (box != info.Args.GetBox())
        {
            God.AS.Back(box);
            box = null;
        }
        box = info.Args.GetBox();
        changed = true;
    }
}
