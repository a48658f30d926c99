// Stands in for NGUI's EventDelegate: a handler set in the inspector (a view) by its target
// MonoBehaviour and the name of a parameterless method on it, any visibility. The widgets keep lists of
// them (UIButton.onClick, UIToggle.onChange, UIInput.onSubmit/onChange) and run them in order; an
// exception in a handler is logged and the rest still run.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;

    /// <summary>
    /// Calls the method on the target. Returns false when there is no live target or no such method.
    /// </summary>
    public bool Execute()
    {
        if (target == null || string.IsNullOrEmpty(methodName))
        {
            return false;
        }
        MethodInfo method = null;
        for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
        {
            method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                null, Type.EmptyTypes, null);
        }
        if (method == null)
        {
            Debug.LogError(target.GetType().Name + " has no method " + methodName + "()");
            return false;
        }
        try
        {
            method.Invoke(target, new object[0]);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException ?? e);
        }
        return true;
    }

    /// <summary>
    /// Runs every handler of the list in order.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        foreach (EventDelegate del in list.ToArray())
        {
            if (del != null)
            {
                del.Execute();
            }
        }
    }
}
