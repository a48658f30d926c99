// Stands in for NGUI's UIWidgetContainer: the common base of the controls that hold widgets.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
