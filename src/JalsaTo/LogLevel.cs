namespace JalsaTo
{
    /// <summary>
    /// 日志级别。
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// 调试。
        /// </summary>
        Debug,

        /// <summary>
        /// 普通。
        /// </summary>
        Info,

        /// <summary>
        /// 注意。
        /// </summary>
        Notice,

        /// <summary>
        /// 警告。
        /// </summary>
        Warning,

        /// <summary>
        /// 错误。
        /// </summary>
        Error,

        /// <summary>
        /// 致命。
        /// </summary>
        Fatal,
    }
}
