// Stands in for NGUI's EventDelegate: a handler set in the inspector (a view) by its target
// MonoBehaviour, the name of a method on it (any visibility) and the parameters given to that method,
// objects of the view (a GameObject or a component), as NGUI's inspector sets them. The widgets keep
// lists of them (UIButton.onClick, UIToggle.onChange, UIInput.onSubmit/onChange) and run them in order;
// an exception in a handler is logged and the rest still run.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;
    public UnityEngine.Object[] parameters;

    /// <summary>
    /// Calls the method that takes as many arguments as there are parameters on the target, with the
    /// parameters. Returns false when there is no live target or no such method.
    /// </summary>
    public bool Execute()
    {
        if (target == null || string.IsNullOrEmpty(methodName))
        {
            return false;
        }
        object[] args = new object[parameters == null ? 0 : parameters.Length];
        if (parameters != null)
        {
            Array.Copy(parameters, args, args.Length);
        }
        MethodInfo method = null;
        for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (m.Name == methodName && m.GetParameters().Length == args.Length)
                {
                    method = m;
                    break;
                }
            }
        }
        if (method == null)
        {
            Debug.LogError(target.GetType().Name + " has no method " + methodName + " with " + args.Length + " parameters");
            return false;
        }
        try
        {
            method.Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException ?? e);
        }
        catch (ArgumentException e)
        {
            // A parameter of another type than the method's (a GameObject for a component, say).
            Debug.LogException(e);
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
