/*
 * Hosts pop-up boxes keyed by integer ID inside one container view with a shared background. An
 * open request adds a box under a new ID, raises its panel depths and tweens it from 0.2 to full
 * scale, and a repeated ID sends the new box back through God.AS. A close request shrinks one box,
 * or shrinks the whole container when it holds the last box. Clicking or dragging the container
 * closes everything. Both handlers ignore ID 10000.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using Holoville.HOTween;
using bralania.core;

public class PopBoxContainer : MonoBehaviour {
    public GameObject bg;

    private Dictionary<int, GameObject> boxMap;
    private int maxDepth;

    void Start()
    {
        boxMap = new Dictionary<int, GameObject>();
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Add(RequestPopBoxOpenHandler);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Add(RequestPopBoxCloseHandler);
    }
    void OnDestroy()
    {
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Remove(RequestPopBoxOpenHandler);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Remove(RequestPopBoxCloseHandler);
    }

    private void OnDisable()
    {
        // Depth counting restarts from the box panel the next time the container is shown after
        // being disabled.
        maxDepth = 0;
    }

    private void OnClick() {
        bg.SetActive(false);
        CloseContainer();
    }

    private void OnDrag() {
        bg.SetActive(false);
        CloseContainer();
    }

    float animeTime = 0.2f;
    private void CloseContainer() {
        TweenParms parms = new TweenParms();
        parms.Prop("localScale", Vector3.zero);
        parms.OnComplete(OnCloseComplete);
        // Shrinks the whole container over 0.2 seconds. Only after the tween finishes are all
        // boxes returned, the map cleared and the view closed.
        HOTween.To(transform, animeTime, parms);
    }

    private void OnCloseComplete() {
        foreach (GameObject prefab in boxMap.Values)
        {
            God.AS.Back(prefab);
        }
        boxMap.Clear();
        God.ViewManager.CloseView(ViewKeys.POP_BOX_CONTAINER_VIEW);
    }

    private void OnBoxCloseComplete(TweenEvent args)
    {
        // The ID passed to OnComplete in the close handler arrives as the first element of the
        // parms array.
        int ID = (int)((object[])args.parms)[0];
        GameObject prefab = boxMap[ID];
        God.AS.Back(prefab);
        boxMap.Remove(ID);
    }

    private void RequestPopBoxCloseHandler(EventInfo<RequestPopBoxCloseArgs, object> info) {
        int id = info.Args.ID;
        if (id == 10000)
        {
            return;
        }
        if (boxMap.ContainsKey(id))
        {
            bg.SetActive(false);
            GameObject prefab = boxMap[id];
            Transform t = prefab.transform;
            // With a single box left the container itself closes, and that closing also returns
            // this box.
            if (boxMap.Values.Count == 1)
            {
                CloseContainer();
            }
            else
            {
                TweenParms parms = new TweenParms();
                parms.Prop("localScale", Vector3.zero);
                parms.OnComplete(OnBoxCloseComplete, id);
                HOTween.To(t, animeTime, parms);
            }
        }
    }

    private void RequestPopBoxOpenHandler(EventInfo<RequestPopBoxOpenArgs, object> info) {
        int id = info.Args.ID;
        if (id == 10000) {
            return;
        }
        GameObject box = info.Args.Box;
        if (!boxMap.ContainsKey(id))
        {
            boxMap[id] = box;
            God.ViewManager.OpenView(ViewKeys.POP_BOX_CONTAINER_VIEW, null);
            gameObject.SetActive(true);
            bg.SetActive(true);
            // A close tween may have shrunk the container to zero, so its scale is restored before
            // a box is shown.
            transform.localScale = Vector3.one;
            GodUnityUtil.AddChild(gameObject, box);
            Transform t = box.transform;
            t.localPosition = Vector3.zero;
            t.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            UIPanel[] panels = box.GetComponentsInChildren<UIPanel>(true);
            // maxDepth keeps rising across boxes opened while the container stays enabled, so each
            // new box draws above the earlier ones. With a base depth of 10, a first box with two
            // panels gets 6011 and 6012, and the next box starts at 6013.
            if (maxDepth == 0)
            {
                maxDepth = God.UI.BoxPanel.GetComponent<UIPanel>().depth + 6000;
            }
            foreach (UIPanel panel in panels)
            {
                maxDepth++;
                panel.depth = maxDepth;
            }
            TweenParms parms = new TweenParms();
            parms.Prop("localScale", Vector3.one);
            HOTween.To(t, animeTime, parms);
            bg.transform.localScale = Vector3.one;
        }
        else
        {
            God.AS.Back(box);
        }
    }
}
