namespace JalsaTo
{
    /// <summary>
    /// 日志输出回调。
    /// </summary>
    /// <param name="level">日志级别。</param>
    /// <param name="message">日志文本消息。</param>
    public delegate void LogCallback(LogLevel level, object message);
}

namespace JalsaTo.Utility.Log
{
    /// <summary>
    /// 日志事件。
    /// </summary>
    internal sealed class LogEventArgs : System.EventArgs
    {
        /// <summary>
        /// 获取日志级别。
        /// </summary>
        public LogLevel Level
        {
            // The setter is internal, so code outside the assembly can read the level but not
            // change it after construction.
            get;
            internal set;
        }

        /// <summary>
        /// 获取日志文本消息。
        /// </summary>
        public object Message
        {
            get;
            internal set;
        }

        /// <summary>
        /// 初始化日志事件。
        /// </summary>
        /// <param name="level">日志级别。</param>
        /// <param name="message">日志文本消息。</param>
        public LogEventArgs(LogLevel level, object message)
        {
            // Both values are stored as given. A null message is kept as null.
            Level = level;
            Message = message;
        }
    }
}

namespace JalsaTo.Utility.Log
{
    /// <summary>
    /// 日志组件的日志记录。
    /// </summary>
    [System.Serializable]
    internal sealed class LogRecord
    {
        /// <summary>
        /// 获取或设置日志的级别。
        /// </summary>
        public string level;

        /// <summary>
        /// 获取或设置日志的文本消息。
        /// </summary>
        public string message;

        /// <summary>
        /// 初始化日志的新实例。
        /// </summary>
        /// <param name="level">日志的级别。</param>
        /// <param name="message">日志的文本消息。</param>
        public LogRecord(string level, string message)
        {
            // The level is kept as a string, not a LogLevel, so whatever text the caller passes is
            // stored unchecked.
            this.level = level;
            this.message = message;
        }
    }
}

namespace JalsaTo.Utility.Log
{
    /// <summary>
    /// 日志组件的请求结构。
    /// </summary>
    [System.Serializable]
    internal class LogRequest
    {
        /// <summary>
        /// Public fields rather than properties are used because field-based serializers read only
        /// fields.
        /// </summary>
        public string command;

        public string clientPlatform;
    }
}

namespace JalsaTo.Utility.Log
{
    /// <summary>
    /// 日志远程响应包结果码。
    /// </summary>
    internal enum LogResponseCode : byte
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unkown = 0,

        /// <summary>
        /// 未找到
        /// </summary>
        NotFound = 1,

        /// <summary>
        /// 有效
        /// </summary>
        Valid = 2,
    }
}

namespace JalsaTo.Utility.Log
{
    [System.Serializable]
    internal class LogResponse
    {
        /// <summary>
        /// The underlying type is byte, and the default 0 is Unkown, so a response whose code was
        /// never set reads as Unkown.
        /// </summary>
        public LogResponseCode code;

        public string serverPlatform;

        /// <summary>
        /// This may be null or empty when the code is not Valid. Nothing here fills it.
        /// </summary>
        public LogRecord[] logRecords;
    }
}

namespace JalsaTo.Utility.Log
{
    /// <summary>
    /// Forwards each level to the single static callback, formatting first when a format and
    /// arguments are given.
    /// </summary>
    public sealed class JalsaToLog : ILog
    {
        /// <summary>
        /// Static, so there is one callback for all JalsaToLog instances. Setting it through any
        /// instance replaces it for every instance. Setting null stops all output.
        /// </summary>
        private static LogCallback s_LogCallback = null;

        /// <summary>
        /// 设置日志输出回调。
        /// </summary>
        /// <param name="logCallback">日志输出回调。</param>
        public void SetLogCallback(LogCallback logCallback)
        {
            // The callback is swapped without locking. Calls already running may still finish with
            // the old callback.
            s_LogCallback = logCallback;
        }

        /// <summary>
        /// 输出调试级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Debug(object message)
        {
            // With no callback set, the message is dropped without any error. The object is passed
            // unchanged, so the callback receives the original object rather than its string.
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Debug, message);
            }
        }

        /// <summary>
        /// 输出调试级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Debug(string message)
        {
            // This overload takes precedence over the object overload for string arguments. A
            // plain string is passed as-is, so braces in it need no escaping here.
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Debug, message);
            }
        }

        /// <summary>
        /// 输出调试级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        public void Debug(string format, object arg0)
        {
            if (s_LogCallback != null)
            {
                // Formatting runs only when a callback is set. Without one, a malformed format
                // never throws. With one, string.Format throws FormatException if a placeholder
                // index is beyond the supplied arguments, and ArgumentNullException for a null
                // format.
                s_LogCallback(JalsaTo.LogLevel.Debug, string.Format(format, arg0));
            }
        }

        /// <summary>
        /// 输出调试级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        public void Debug(string format, object arg0, object arg1)
        {
            if (s_LogCallback != null)
            {
                // Placeholders index the arguments in order: "{0}" is arg0 and "{1}" is arg1. For
                // example, Format("{1}-{0}", "a", "b") gives "b-a".
                s_LogCallback(JalsaTo.LogLevel.Debug, string.Format(format, arg0, arg1));
            }
        }

        /// <summary>
        /// 输出调试级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        /// <param name="arg2">格式化参数。</param> 
        public void Debug(string format, object arg0, object arg1, object arg2)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Debug, string.Format(format, arg0, arg1, arg2));
            }
        }

        /// <summary>
        /// 输出调试级别日志消息。
        /// </summary> 
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        public void Debug(string format, params object[] args)
        {
            if (s_LogCallback != null)
            {
                // When the facade has appended placeholders, the format holds exactly args.Length
                // indices, so this call cannot run short of arguments.
                s_LogCallback(JalsaTo.LogLevel.Debug, args.Length == 0 ? format : string.Format(format, args));
            }
        }

        /// <summary>
        /// 输出普通级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Info(object message)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Info, message);
            }
        }

        /// <summary>
        /// 输出普通级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Info(string message)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Info, message);
            }
        }

        /// <summary>
        /// 输出普通级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        public void Info(string format, object arg0)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Info, string.Format(format, arg0));
            }
        }

        /// <summary>
        /// 输出普通级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        public void Info(string format, object arg0, object arg1)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Info, string.Format(format, arg0, arg1));
            }
        }

        /// <summary>
        /// 输出普通级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        /// <param name="arg2">格式化参数。</param> 
        public void Info(string format, object arg0, object arg1, object arg2)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Info, string.Format(format, arg0, arg1, arg2));
            }
        }

        /// <summary>
        /// 输出普通级别日志消息。
        /// </summary> 
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        public void Info(string format, params object[] args)
        {
            if (s_LogCallback != null)
            {
                // The level is fixed by the method name. The callback sees only the level value
                // and the finished text.
                s_LogCallback(JalsaTo.LogLevel.Info, args.Length == 0 ? format : string.Format(format, args));
            }
        }

        /// <summary>
        /// 输出警告级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Warning(object message)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Warning, message);
            }
        }

        /// <summary>
        /// 输出警告级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Warning(string message)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Warning, message);
            }
        }

        /// <summary>
        /// 输出警告级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        public void Warning(string format, object arg0)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Warning, string.Format(format, arg0));
            }
        }

        /// <summary>
        /// 输出警告级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        public void Warning(string format, object arg0, object arg1)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Warning, string.Format(format, arg0, arg1));
            }
        }

        /// <summary>
        /// 输出警告级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        /// <param name="arg2">格式化参数。</param> 
        public void Warning(string format, object arg0, object arg1, object arg2)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Warning, string.Format(format, arg0, arg1, arg2));
            }
        }

        /// <summary>
        /// 输出警告级别日志消息。
        /// </summary> 
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数列表。</param>
        public void Warning(string format, params object[] args)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Warning, args.Length == 0 ? format : string.Format(format, args));
            }
        }

        /// <summary>
        /// 输出错误级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Error(object message)
        {
            // Error has no string-only overload. A single string argument binds to Error(string,
            // params object[]) with an empty array, which passes it as-is, so braces in it need no
            // escaping.
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Error, message);
            }
        }

        /// <summary>
        /// 输出错误级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        public void Error(string format, object arg0)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Error, string.Format(format, arg0));
            }
        }

        /// <summary>
        /// 输出错误级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        public void Error(string format, object arg0, object arg1)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Error, string.Format(format, arg0, arg1));
            }
        }

        /// <summary>
        /// 输出错误级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        /// <param name="arg2">格式化参数。</param> 
        public void Error(string format, object arg0, object arg1, object arg2)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Error, string.Format(format, arg0, arg1, arg2));
            }
        }

        /// <summary>
        /// 输出错误级别日志消息。
        /// </summary> 
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数列表。</param>
        public void Error(string format, params object[] args)
        {
            if (s_LogCallback != null)
            {
                // This is the same route the Log facade uses for every Error call. With no arguments
                // the message is not formatted, so a brace in it cannot throw here.
                s_LogCallback(JalsaTo.LogLevel.Error, args.Length == 0 ? format : string.Format(format, args));
            }
        }

        /// <summary>
        /// 输出致命级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Fatal(object message)
        {
            // Fatal only tags the message with the Fatal level. Nothing here stops or throws; any
            // reaction is up to the callback.
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Fatal, message);
            }
        }

        /// <summary>
        /// 输出致命级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Fatal(string message)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Fatal, message);
            }
        }

        /// <summary>
        /// 输出致命级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        public void Fatal(string format, object arg0)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Fatal, string.Format(format, arg0));
            }
        }

        /// <summary>
        /// 输出致命级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        public void Fatal(string format, object arg0, object arg1)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Fatal, string.Format(format, arg0, arg1));
            }
        }

        /// <summary>
        /// 输出致命级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        /// <param name="arg2">格式化参数。</param> 
        public void Fatal(string format, object arg0, object arg1, object arg2)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Fatal, string.Format(format, arg0, arg1, arg2));
            }
        }

        /// <summary>
        /// 输出致命级别日志消息。
        /// </summary> 
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数列表。</param>
        public void Fatal(string format, params object[] args)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Fatal, args.Length == 0 ? format : string.Format(format, args));
            }
        }

        /// <summary>
        /// 输出注意级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Notice(object message)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Notice, message);
            }
        }

        /// <summary>
        /// 输出注意级别日志消息。
        /// </summary>
        /// <param name="message"> 日志主体。</param>
        public void Notice(string message)
        {
            if (s_LogCallback != null)
            {
                // The Notice methods follow the same null check and formatting rules as the other
                // levels, even though they are declared last.
                s_LogCallback(JalsaTo.LogLevel.Notice, message);
            }
        }

        /// <summary>
        /// 输出注意级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        public void Notice(string format, object arg0)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Notice, string.Format(format, arg0));
            }
        }

        /// <summary>
        /// 输出注意级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        public void Notice(string format, object arg0, object arg1)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Notice, string.Format(format, arg0, arg1));
            }
        }

        /// <summary>
        /// 输出注意级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="arg0">格式化参数。</param>
        /// <param name="arg1">格式化参数。</param>
        /// <param name="arg2">格式化参数。</param>
        public void Notice(string format, object arg0, object arg1, object arg2)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Notice, string.Format(format, arg0, arg1, arg2));
            }
        }

        /// <summary>
        /// 输出注意级别日志消息。
        /// </summary> 
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        public void Notice(string format, params object[] args)
        {
            if (s_LogCallback != null)
            {
                s_LogCallback(JalsaTo.LogLevel.Notice, args.Length == 0 ? format : string.Format(format, args));
            }
        }
    }
}
