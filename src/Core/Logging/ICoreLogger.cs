/*
 * Logging contract shared by the Core modules. It has five levels, and each level has a
 * message-only call, a call with an exception, and an enabled check; the level itself can be read
 * and set.
 */
using System;

namespace Core.Logging
{
    /// <summary>
    /// The company logger: CoreLogger forwards to log4net, EmptyLogger discards everything.
    /// </summary>
    public interface ICoreLogger
    {
        void Debug(object message);
        void Debug(object message, Exception exception);
        void Info(object message);
        void Info(object message, Exception exception);
        void Warn(object message);
        void Warn(object message, Exception exception);
        void Error(object message);
        void Error(object message, Exception exception);
        void Fatal(object message);
        void Fatal(object message, Exception exception);

        /// <summary>
        /// The enabled checks let a caller test a level before building a message that costs
        /// something to format.
        /// </summary>
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }

        CoreLogLevel Level { get; set; }
    }
}
