/// <summary>
/// 单参数
/// </summary>
public class ED1<T1>
{
    /// <summary>
    /// Public mutable field with no checks, so a reader sees exactly the value passed in or
    /// assigned later.
    /// </summary>
    public T1 V1;
    public ED1(T1 v1)
    {
        V1 = v1;
    }
    /// <summary>
    /// Shorthand for the constructor; the type arguments must still be written on the class, as in
    /// ED1&lt;int&gt;.N(5).
    /// </summary>
    public static ED1<T1> N(T1 v1)
    {
        return new ED1<T1>(v1);
    }
}

/// <summary>
/// 双参数
/// </summary>
public class ED2<T1, T2>
{
    /// <summary>
    /// Fields are numbered to match the type parameters: V1 holds a T1 and V2 a T2.
    /// </summary>
    public T1 V1;
    public T2 V2;
    public ED2(T1 v1, T2 v2)
    {
        V1 = v1;
        V2 = v2;
    }
    public static ED2<T1, T2> N(T1 v1, T2 v2)
    {
        return new ED2<T1, T2>(v1, v2);
    }
}
/// <summary>
/// 三参数
/// </summary>
public class ED3<T1, T2, T3>
{
    public T1 V1;
    public T2 V2;
    public T3 V3;
    /// <summary>
    /// Constructor arguments are stored in order, v1 into V1 through v3 into V3, with no copying or
    /// validation.
    /// </summary>
    public ED3(T1 v1, T2 v2, T3 v3)
    {
        V1 = v1;
        V2 = v2;
        V3 = v3;
    }
    public static ED3<T1, T2, T3> N(T1 v1, T2 v2, T3 v3)
    {
        return new ED3<T1, T2, T3>(v1, v2, v3);
    }
}
/// <summary>
/// 4参数
/// </summary>
public class ED4<T1, T2, T3, T4>
{
    public T1 V1;
    public T2 V2;
    public T3 V3;
    public T4 V4;
    public ED4(T1 v1, T2 v2, T3 v3, T4 v4)
    {
        V1 = v1;
        V2 = v2;
        V3 = v3;
        V4 = v4;
    }
    public static ED4<T1, T2, T3, T4> N(T1 v1, T2 v2, T3 v3, T4 v4)
    {
        return new ED4<T1, T2, T3, T4>(v1, v2, v3, v4);
    }
}

/// <summary>
/// 5参数
/// </summary>
public class ED5<T1, T2, T3, T4, T5>
{
    /// <summary>
    /// Same pattern as the smaller holders, with one public field per type parameter in order.
    /// </summary>
    public T1 V1;
    public T2 V2;
    public T3 V3;
    public T4 V4;
    public T5 V5;
    public ED5(T1 v1, T2 v2, T3 v3, T4 v4, T5 v5)
    {
        V1 = v1;
        V2 = v2;
        V3 = v3;
        V4 = v4;
        V5 = v5;
    }
    public static ED5<T1, T2, T3, T4, T5> N(T1 v1, T2 v2, T3 v3, T4 v4, T5 v5)
    {
        return new ED5<T1, T2, T3, T4, T5>(v1, v2, v3, v4, v5);
    }
}
