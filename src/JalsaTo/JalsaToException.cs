namespace JalsaTo
{
    /// <summary>
    /// JalsaTo 异常。
    /// </summary>
    [System.Serializable]
    public class JalsaToException : System.Exception
    {
        /// <summary>
        /// 初始化 JalsaTo 异常的新实例。
        /// </summary>
        public JalsaToException()
        {
        }

        /// <summary>
        /// 使用指定错误消息初始化 JalsaTo 异常的新实例。
        /// </summary>
        /// <param name="message">描述错误的消息。</param>
        public JalsaToException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 使用指定错误消息和对作为此异常原因的内部异常的引用来初始化 JalsaTo 异常的新实例。
        /// </summary>
        /// <param name="message">解释异常原因的错误消息。</param>
        /// <param name="innerException">导致当前异常的异常；如果未指定内部异常，则是一个 null 引用（在 Visual Basic 中为 Nothing）。</param>
        public JalsaToException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// 用序列化数据初始化 JalsaTo 异常的新实例。
        /// </summary>
        /// <param name="info">存有有关所引发异常的序列化对象数据。</param>
        /// <param name="context">包含有关源或目标的上下文信息。</param>
        protected JalsaToException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
