/*
 * Argument holders passed with view events: ViewEventArgs carries the open parameter,
 * ViewWakeUpedArgs carries data handed in on wake-up, and ViewSleepArgs lets sleep handlers store
 * data that the sleeping view hands back to its caller.
 */
using System;

/// <summary>
/// View派发事件的参数
/// </summary>
public class ViewEventArgs : EventArgs
{
    public ViewEventArgs(object param)
    {
        Param = param;
    }

    /** 打开时传入的参数 */
    public object Param { get; private set; }

    public static ViewEventArgs Create(object param = null)
    {
        return new ViewEventArgs(param);
    }
}

public class ViewWakeUpedArgs
{
    private object data;

    public ViewWakeUpedArgs(object data)
    {
        this.data = data;
    }

    public static ViewWakeUpedArgs Create(object data)
    {
        return new ViewWakeUpedArgs(data);
    }

    public T GetData<T>()
    {
        if (data != null)
        {
            // A non-null value of another type makes this cast throw InvalidCastException; null
            // yields default(T), e.g. 0 for int.
            return (T) data;
        }
        else
        {
            return default(T);
        }
    }
}

public class ViewSleepArgs
{
    private object data;
    public ViewSleepArgs()
    {
    }

    public static ViewSleepArgs Create()
    {
        return new ViewSleepArgs();
    }
    public void SetData(object data)
    {
        this.data = data;
    }

    public object GetData()
    {
        return this.data;
    }
}
