using System.Text;

/// <summary>
/// 日志调用类。
/// </summary>
public static class Log
{
    /// <summary>
    /// 设置日志输出回调。
    /// </summary>
    /// <param name="logCallback">日志输出回调。</param>
    public static void SetLogCallback(JalsaTo.LogCallback logCallback)
    {
        s_Log.SetLogCallback(logCallback);
    }

    /// <summary>
    /// 输出调试级别日志消息。
    /// </summary>
    /// <param name="args">附加信息。</param>
    public static void Debug(params object[] args)
    {
        // A call with no arguments reaches MakeFormat with length 0 and throws. A call with one
        // string argument binds to the format overload below, not to this one.
        Debug(MakeFormat(args.Length), args);
    }

    /// <summary>
    /// 输出调试级别日志消息。
    /// </summary>
    /// <param name="format">格式化输出格式。</param>
    /// <param name="args">格式化参数。</param>
    public static void Debug(string format, params object[] args)
    {
        // A format without "{0}" (or "{0:", "{0,") is a label, and a placeholder is appended for each
        // argument. For example, Debug("pos", 3, 4) becomes "pos , {0} , {1}" and prints "pos , 3
        // , 4". A format such as "{1}" that has no "{0}" is also extended. The args.Length check
        // keeps MakeFormat from throwing when a bare label has no arguments. A null format throws
        // when Contains is called.
        if (IsAbundantUsage(format) == true && args.Length != 0)
        {
            format = MakeFormat(args.Length, format);
        }

        s_Log.Debug(format, args);
    }

    /// <summary>
    /// 输出普通级别日志消息。
    /// </summary>
    /// <param name="args">附加信息。</param>
    public static void Info(params object[] args)
    {
        Info(MakeFormat(args.Length), args);
    }

    /// <summary>
    /// 输出普通级别日志消息。
    /// </summary>
    /// <param name="format">格式化输出格式。</param>
    /// <param name="args">格式化参数。</param>
    public static void Info(string format, params object[] args)
    {
        if (IsAbundantUsage(format) == true && args.Length != 0)
        {
            format = MakeFormat(args.Length, format);
        }

        s_Log.Info(format, args);
    }

    /// <summary>
    /// 输出注意级别日志消息。
    /// </summary>
    /// <param name="args">附加信息。</param>
    public static void Notice(params object[] args)
    {
        Notice(MakeFormat(args.Length), args);
    }

    /// <summary>
    /// 输出注意级别日志消息。
    /// </summary>
    /// <param name="format">格式化输出格式。</param>
    /// <param name="args">格式化参数。</param>
    public static void Notice(string format, params object[] args)
    {
        if (IsAbundantUsage(format) == true && args.Length != 0)
        {
            format = MakeFormat(args.Length, format);
        }

        s_Log.Notice(format, args);
    }

    /// <summary>
    /// 输出警告级别日志消息。
    /// </summary>
    /// <param name="args">附加信息。</param>
    public static void Warning(params object[] args)
    {
        Warning(MakeFormat(args.Length), args);
    }

    /// <summary>
    /// 输出警告级别日志消息。
    /// </summary>
    /// <param name="format">格式化输出格式。</param>
    /// <param name="args">格式化参数。</param>
    public static void Warning(string format, params object[] args)
    {
        if (IsAbundantUsage(format) == true && args.Length != 0)
        {
            format = MakeFormat(args.Length, format);
        }

        s_Log.Warning(format, args);
    }

    /// <summary>
    /// 输出错误级别日志消息。
    /// </summary>
    /// <param name="args">附加信息。</param>
    public static void Error(params object[] args)
    {
        Error(MakeFormat(args.Length), args);
    }

    /// <summary>
    /// 输出错误级别日志消息。
    /// </summary>
    /// <param name="format">格式化输出格式。</param>
    /// <param name="args">格式化参数。</param>
    public static void Error(string format, params object[] args)
    {
        if (IsAbundantUsage(format) == true && args.Length != 0)
        {
            format = MakeFormat(args.Length, format);
        }

        s_Log.Error(format, args);
    }

    /// <summary>
    /// 输出致命级别日志消息。
    /// </summary>
    /// <param name="args">附加信息。</param>
    public static void Fatal(params object[] args)
    {
        Fatal(MakeFormat(args.Length), args);
    }

    /// <summary>
    /// 输出致命级别日志消息。
    /// </summary>
    /// <param name="format">格式化输出格式。</param>
    /// <param name="args">格式化参数。</param>
    public static void Fatal(string format, params object[] args)
    {
        if (IsAbundantUsage(format) == true && args.Length != 0)
        {
            format = MakeFormat(args.Length, format);
        }

        s_Log.Fatal(format, args);
    }

    /// <summary>
    /// 构造一个格式化输出格式字符串。
    /// </summary>
    /// <param name="length">参数数量。</param>
    /// <param name="prefix">格式化输出格式的前缀。</param>
    /// <returns>构造的格式化输出格式字符串。</returns>
    /// <remarks>当参数数量为 0 时将抛出异常。</remarks>
    private static string MakeFormat(int length, string prefix = null)
    {
        if (length == 0)
        {
            throw new System.Exception("The number of formatting parameters cannot be zero.");
        }

        // One StringBuilder is shared by every thread. The string is produced inside the lock so
        // another caller cannot clear the builder halfway through.
        lock (s_StringBuilder)
        {
            // Clears text left over from the previous call before building the new format.
            s_StringBuilder.Remove(0, s_StringBuilder.Length);
            if (string.IsNullOrEmpty(prefix) == false)
            {
                s_StringBuilder.Append(prefix);
                s_StringBuilder.Append(s_Separator);
            }

            for (int i = 0; i < length; ++i)
            {
                s_StringBuilder.Append("{");
                s_StringBuilder.Append(i);
                s_StringBuilder.Append("}");
                // The separator goes only between placeholders, so there is none after the last
                // one.
                if (i < length - 1)
                {
                    s_StringBuilder.Append(s_Separator);
                }
            }

            return s_StringBuilder.ToString();
        }
    }

    private static bool IsAbundantUsage(string format)
    {
        // "{0}", or "{0" followed by a format specifier or alignment such as "{0:F2}" or "{0,5}",
        // counts as using the arguments. " {0 }" is not matched, so it gets placeholders appended.
        return !format.Contains("{0}") && !format.Contains("{0:") && !format.Contains("{0,");
    }

    /// <summary>
    /// The spaces around the comma appear in the output, both after the prefix and between
    /// arguments.
    /// </summary>
    private static string s_Separator = " , ";
    private static StringBuilder s_StringBuilder = new StringBuilder();
    /// <summary>
    /// One instance serves every level. Its callback is stored in a static field, so SetLogCallback
    /// above changes output for the whole process.
    /// </summary>
    private static readonly JalsaTo.Utility.Log.ILog s_Log = new JalsaTo.Utility.Log.JalsaToLog();
}
