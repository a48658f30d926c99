/*
 * Hands out named loggers and decides each one's level from prefix rules, then formats and sends
 * their messages to Unity's console. GetLogger caches one InnerLogger per name and fixes its level
 * and target when it is created. Rules are kept sorted from longest name to shortest, so the
 * longest rule that is a prefix of a logger's name wins; otherwise the default level applies.
 * Changes to rules, the default level or the target reach loggers that already exist only after
 * Refresh. InnerLogger works out its enabled flags whenever its level is set, so level checks are
 * plain field reads.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 日志上下文
/// </summary>
public static class LogContext {
    private static Dictionary<string, Logger> LOGGER_MAP = new Dictionary<string, Logger>();
    private static List<Rule> RULE_LIST = new List<Rule>();
    /// <summary>
    /// DEBUG enables every level, so with no rules each logger writes everything.
    /// </summary>
    private static LogLevel defaultLevel =  LogLevel.DEBUG;
    /// <summary>
    /// One target instance is shared by every logger; it is swapped only through DefaultLogTarget
    /// and then Refresh.
    /// </summary>
    private static LogTarget target = new UnityLogTarget();
    private static readonly string DEFAULT_NAME = "Global";

    /// <summary>
    /// 获取或创建一个 named Logger
    /// </summary>
    public static Logger GetLogger(object name) {
        // A null name reaches name.ToString() and throws NullReferenceException.
        string key = name is string? (string)name : name.ToString();
        if (!LOGGER_MAP.ContainsKey(key)) {
            // The level and target are fixed here; later AddRule or DefaultLevel calls do not
            // reach this logger until Refresh runs.
            LOGGER_MAP[key] = new InnerLogger(key, GetLevelByName(key), target);
        }
        return LOGGER_MAP[key];
    }
    
    /// <summary>
    /// 获取或创建 global Logger
    /// </summary>
    public static Logger GetLogger() {
        return GetLogger(DEFAULT_NAME);
    }

    /// <summary>
    /// 设置默认的日志级别, 影响未指定规则的Logger
    /// </summary>
    public static LogLevel DefaultLevel { set { defaultLevel = value; } }

    /// <summary>
    /// INNER, 设置默认的日志目标, 影响在 Configuration 定义的 target
    /// </summary>
    public static LogTarget DefaultLogTarget { set { target = value; } }

    /// <summary>
    /// 增加规则
    /// </summary>
    public static void AddRule(string rule, LogLevel level) {
        RULE_LIST.Add(new Rule(rule, level));
        // Quick Sort
        RULE_LIST.Sort(RuleComparer);
    }

    /// <summary>
    /// 刷新所有Loggers的配置
    /// </summary>
    public static void Refresh() {
        // Every cached value is an InnerLogger because only GetLogger adds entries, so this cast
        // does not fail.
        foreach (InnerLogger logger in LOGGER_MAP.Values) {
            logger.Level = GetLevelByName(logger.Name);
            logger.Target = target;
        }
    }

    private static LogLevel GetLevelByName(string name) {
        foreach (Rule rule in RULE_LIST) {
            // IndexOf returning 0 means the rule is a prefix; "Net" inside "Game.Net" gives 5 and
            // does not match.
            if (name.IndexOf(rule.Name) == 0) {
                return rule.Level;
            }
        }
        return defaultLevel;
    }

    /// <summary>
    /// 优先级排序器
    /// </summary>
    private static int RuleComparer(Rule a, Rule b) {
        // Subtracting the lengths sorts in descending order; lengths are never negative, so this
        // cannot overflow.
        return b.Pripority - a.Pripority;
    }

}

//See Rule.Level
internal class InnerLogger : Logger {
    
    private string name;
    private LogLevel level = LogLevel.DEBUG;
    /// <summary>
    /// These cache the level checks; UpdateEnable recomputes them each time Level is set.
    /// </summary>
    private bool debugEnabled, infoEnabled, warnEnabled, errorEnabled, fatalEnabled;
    
    public InnerLogger(string name, LogLevel level, LogTarget target) {
        this.name = name;
        this.Target = target;
        // Goes through the property, not the field, so UpdateEnable fills the flags; otherwise
        // they would all stay false.
        Level = level;
    }
    
    public string Name { get { return name; } }

    public LogLevel Level { 
        get { return level; }
        set { 
            level = value;
            UpdateEnable();
        }
    }
    
    public LogTarget Target { get; set; }
    
    public void Debug(object message, params object[] param) {
        if (DebugEnabled) {
            Log(LogLevel.DEBUG, message, param);
        }
    }

    public void Info(object message, params object[] param) {
        if (InfoEnabled) {        
            Log(LogLevel.INFO, message, param);
        }
    }

    public void Warn(object message, params object[] param) {
        if (WarnEnabled) {
            Log(LogLevel.WARN, message, param);
        }
    }

    public void Error(object message, params object[] param) {
        if (ErrorEnabled) {
            Log(LogLevel.ERROR, message, param);
        }
    }

    public void Fatal(object message, params object[] param) {
        if (FatalEnabled) {
            Log(LogLevel.FATAL, message, param);
        }
    }
    
    public bool DebugEnabled { get { return debugEnabled; } }

    public bool InfoEnabled { get { return infoEnabled; } }

    public bool WarnEnabled { get { return warnEnabled; } }

    public bool ErrorEnabled { get { return errorEnabled; } }

    public bool FatalEnabled { get { return fatalEnabled; } }
    
    private void UpdateEnable() {
        // With level WARN, DEBUG and INFO come out false while WARN, ERROR and FATAL come out
        // true; with NONE all five are false, because FATAL is below NONE.
        debugEnabled = LogLevels.IsEnableTo(LogLevel.DEBUG, level);
        infoEnabled  = LogLevels.IsEnableTo(LogLevel.INFO, level);
        warnEnabled  = LogLevels.IsEnableTo(LogLevel.WARN, level);
        errorEnabled = LogLevels.IsEnableTo(LogLevel.ERROR, level);
        fatalEnabled = LogLevels.IsEnableTo(LogLevel.FATAL, level);
    }
        
    private void Log(LogLevel level, object message, params object[] param) {
        // Always passes 0 as the time stamp.
        Target.Log(name, level, 0, message, param);
    }

}

//See InnerLogger
internal class Rule {
    private int priority;
    private string rule;
    private LogLevel level;
    public Rule(string rule, LogLevel level) {
            this.level = level;
            this.rule = rule;
            // Priority is the length of the rule name, which is what makes more specific prefixes
            // win.
            this.priority = rule.Length;
    }
    
    public LogLevel Level { get { return level; } }
    public int Pripority { get { return priority; } }
    public string Name { get { return rule; } }
}

/// <summary>
/// Log level definitions, debug, info, warn, error, fatal
/// </summary>
public enum LogLevel {
    /// <summary>
    /// The order of these members is the severity order used by IsEnableTo; NONE is the highest
    /// value, so it turns off every level.
    /// </summary>
    DEBUG, INFO, WARN, ERROR, FATAL, NONE
}

/// <summary>
/// Util class for LogLevel, such as LogLevel.DEBUG.getShortName()
/// </summary>
public static class LogLevels {

    private static Dictionary<LogLevel, string> DATA_ShortName = new Dictionary<LogLevel, string>();
    static LogLevels() {
        DATA_ShortName[LogLevel.DEBUG] = "D";
        DATA_ShortName[LogLevel.INFO] = "I";
        DATA_ShortName[LogLevel.WARN] = "W";
        DATA_ShortName[LogLevel.ERROR] = "E";
        DATA_ShortName[LogLevel.FATAL] = "F";
        DATA_ShortName[LogLevel.NONE] = "N";
    }

    /// <summary>
    /// Log Level to string such as 'D' of 'DEBUG'
    /// </summary>
    public static string GetShortName(this LogLevel self) {
        // Throws KeyNotFoundException for any value outside the six members.
        return DATA_ShortName[self];
    }

    /// <summary>
    /// self is more error than level or equals.
    /// eg: ERROR.isEnableTo(DEBUG) == true
    /// eg: DEBUG.isEnableTo(ERROR) == false
    /// </summary>
    public static bool IsEnableTo(this LogLevel self, LogLevel level) {
        // Compares the enum values by order, e.g. WARN >= INFO is true.
        return self >= level;
    }

}

/// <summary>
/// Log Target. Should not use for application.
/// </summary>
public interface LogTarget {
    /// <summary>
    /// Wite log to target. Do not use `params` modifier.
    /// </summary>
    /// <param name="name">log NAME</param>
    /// <param name="level">log level</param>
    /// <param name="timeStamp">log time</param>
    /// <param name="message">log content</param>
    /// <param name="params">not use</param>
    void Log(string name, LogLevel level, long timeStamp, object message, params object[] @params);
}

/// <summary>
/// Unity3D Log Target. Should not use for application.
/// </summary>
public class UnityLogTarget : LogTarget {
    public UnityLogTarget() {}

    private static readonly string STR_1 = "[";
    private static readonly string STR_2 = "]@";
    private static readonly string STR_3 = "-> ";
    private static readonly string STR_4 = "null";
    public void Log(string name, LogLevel level, long timeStamp, object message, params object[] @params) {
        StringBuilder sb = new StringBuilder();
        sb.Append(STR_1);
        sb.Append (level.GetShortName());
        sb.Append (STR_2);
        sb.Append (name);
        sb.Append (STR_3);
        // A null message prints as "null".
        string msg = (message == null)? STR_4 : (message is string)? (string)message : message.ToString();
        if (@params != null && @params.Length > 0) {
            // Formatting runs only when parameters are given, so without them braces in the
            // message are printed as written; with parameters, braces that are not valid format
            // items make string.Format throw FormatException.
            msg = string.Format(msg, @params);
        }
        sb.Append (msg);
        // WARN goes to LogWarning, ERROR and FATAL to LogError, and DEBUG, INFO and NONE to Log.
        if (level == LogLevel.WARN) {
            UnityEngine.Debug.LogWarning(sb.ToString());
        }
        else if (level == LogLevel.ERROR || level == LogLevel.FATAL) {
            UnityEngine.Debug.LogError(sb.ToString());
        }
        else {
            UnityEngine.Debug.Log(sb.ToString());
        }
    }

}
