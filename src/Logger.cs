/// <summary>
/// 日志记录器(LogContext.GetLogger 返回, 由 InnerLogger 实现)
/// </summary>
public interface Logger {
    void Debug(object message, params object[] param);
}
