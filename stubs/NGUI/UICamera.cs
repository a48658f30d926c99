// Stands in for NGUI's UICamera: the source of UI input. There is no screen or pointer here; the player
// program raises a tap with UICamera.Click(go), which sends the same messages NGUI sends for a tap:
// OnPress(true), OnPress(false), then OnClick, to every MonoBehaviour on the object (UIEventListener
// turns them into onPress/onClick, UIToggle flips, game controllers get their OnClick).
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>
    /// One pointer: where it went down, what it is on and how far it moved since it went down.
    /// </summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject current;
        public GameObject pressed;
    }

    private static readonly List<UICamera> list = new List<UICamera>();

    /// <summary>
    /// The pointer whose event is being sent, or null between events.
    /// </summary>
    public static MouseOrTouch currentTouch;

    /// <summary>
    /// The UI object under the pointer while a tap is raised, else null.
    /// </summary>
    public static GameObject hoveredObject;

    /// <summary>
    /// The camera of the first active UICamera.
    /// </summary>
    public static Camera mainCamera
    {
        get
        {
            foreach (UICamera c in list)
            {
                Camera cam = c.GetComponent<Camera>();
                if (cam != null)
                {
                    return cam;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Whether the pointer is on a UI object. Without a screen the pointer is on the UI only while a
    /// tap raised through Click is being sent.
    /// </summary>
    public static bool Raycast(Vector3 inPos)
    {
        return hoveredObject != null;
    }

    /// <summary>
    /// Taps the object as a player would: when it is active and its collider (if any) and button (if
    /// any) are enabled, it gets OnPress(true), OnPress(false) and OnClick. Returns false when the object
    /// cannot be tapped.
    /// </summary>
    public static bool Click(GameObject go)
    {
        if (!CanTap(go))
        {
            return false;
        }
        MouseOrTouch touch = new MouseOrTouch();
        touch.current = go;
        touch.pressed = go;
        hoveredObject = go;
        try
        {
            currentTouch = touch;
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            currentTouch = touch;
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            currentTouch = touch;
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }
        finally
        {
            currentTouch = null;
            hoveredObject = null;
        }
        return true;
    }

    private static bool CanTap(GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return false;
        }
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled)
        {
            return false;
        }
        UIButton button = go.GetComponent<UIButton>();
        if (button != null && !button.isEnabled)
        {
            return false;
        }
        return true;
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }
}
