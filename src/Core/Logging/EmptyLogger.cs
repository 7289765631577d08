/*
 * A do-nothing ICoreLogger. Every log call is discarded, every Is*Enabled check reports false, and
 * Level always reads NONE. It fills any place that needs a logger where no output is wanted, and
 * callers that guard with the Is*Enabled flags skip building messages.
 */
using System;

namespace Core.Logging
{
    public class EmptyLogger : ICoreLogger
    {

        public void Debug(object message)
        {
        }

        public void Debug(object message, Exception exception)
        {
        }

        public void Info(object message)
        {
        }

        public void Info(object message, Exception exception)
        {
        }

        public void Warn(object message)
        {
        }

        public void Warn(object message, Exception exception)
        {
        }

        public void Error(object message)
        {
        }

        public void Error(object message, Exception exception)
        {
        }

        public void Fatal(object message)
        {
        }

        public void Fatal(object message, Exception exception)
        {
        }

        public bool IsDebugEnabled
        {
            get { return false; }
        }

        public bool IsInfoEnabled
        {
            get { return false; }
        }

        public bool IsWarnEnabled
        {
            get { return false; }
        }

        public bool IsErrorEnabled
        {
            get { return false; }
        }

        public bool IsFatalEnabled
        {
            get { return false; }
        }

        public CoreLogLevel Level
        {
            get
            {
                return CoreLogLevel.NONE;
            }
            // Assignments are ignored, so reading Level back after setting it still gives NONE.
            set
            {
            }
        }
    }
}
