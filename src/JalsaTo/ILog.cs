namespace JalsaTo.Utility.Log
{
    /// <summary>
    /// 日志辅助器接口。
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// 设置日志输出回调。
        /// </summary>
        /// <param name="logCallback">日志输出回调。</param>
        void SetLogCallback(LogCallback logCallback);

        /// <summary>
        /// 输出调试级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        void Debug(string format, params object[] args);

        /// <summary>
        /// 输出普通级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        void Info(string format, params object[] args);

        /// <summary>
        /// 输出注意级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        void Notice(string format, params object[] args);

        /// <summary>
        /// 输出警告级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        void Warning(string format, params object[] args);

        /// <summary>
        /// 输出错误级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        void Error(string format, params object[] args);

        /// <summary>
        /// 输出致命级别日志消息。
        /// </summary>
        /// <param name="format">日志主体格式。</param>
        /// <param name="args">格式化参数。</param>
        void Fatal(string format, params object[] args);
    }
}
