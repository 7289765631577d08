/*
 * Adapts a log4net ILog to the ICoreLogger interface by handing each logging call and each
 * Is*Enabled check straight to the wrapped logger. The Level property is the only translation
 * step. It converts between log4net Level objects and CoreLogLevel through the LogLevelsMap.map
 * array, where an enum value's integer is its index in that array.
 */
using System;
using log4net;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace Core.Logging
{
    public class CoreLogger : ICoreLogger
    {
        /// <summary>
        /// The wrapped log4net logger. Every member reads or writes through it, and nothing is
        /// buffered here.
        /// </summary>
        private readonly ILog _realLogger;

        public CoreLogger(ILog realLogger)
        {
            _realLogger = realLogger;
        }

        public void Debug(object message)
        {
            _realLogger.Debug(message);
        }

        public void Debug(object message, Exception exception)
        {
            _realLogger.Debug(message, exception);
        }

        public void Info(object message)
        {
            _realLogger.Info(message);
        }

        public void Info(object message, Exception exception)
        {
            _realLogger.Info(message, exception);
        }

        public void Warn(object message)
        {
            _realLogger.Warn(message);
        }

        public void Warn(object message, Exception exception)
        {
            _realLogger.Warn(message, exception);
        }

        public void Error(object message)
        {
            _realLogger.Error(message);
        }

        public void Error(object message, Exception exception)
        {
            _realLogger.Error(message, exception);
        }

        public void Fatal(object message)
        {
            _realLogger.Fatal(message);
        }

        public void Fatal(object message, Exception exception)
        {
            _realLogger.Fatal(message, exception);
        }

        public bool IsDebugEnabled
        {
            get { return _realLogger.IsDebugEnabled; }
        }

        public bool IsInfoEnabled
        {
            get { return _realLogger.IsInfoEnabled; }
        }

        public bool IsWarnEnabled
        {
            get { return _realLogger.IsWarnEnabled; }
        }

        public bool IsErrorEnabled
        {
            get { return _realLogger.IsErrorEnabled; }
        }

        public bool IsFatalEnabled
        {
            get { return _realLogger.IsFatalEnabled; }
        }

        public CoreLogLevel Level
        {
            get
            {
                // The cast needs the logger to come from log4net's hierarchy repository; any other
                // logger implementation throws InvalidCastException here.
                var logger = (Logger)_realLogger.Logger;
                // EffectiveLevel walks up to the nearest ancestor that has a level set, so a
                // logger with no level of its own reports its parent's level.
                Level level = logger.EffectiveLevel;
                // If the level is not in the map, IndexOf
                // returns -1 and that value is cast straight into the enum.
                int ind = Array.IndexOf(LogLevelsMap.map, level);
                return (CoreLogLevel)ind;
            }
            set
            {
                // The enum's integer value indexes the map, so a value outside the array's range
                // throws IndexOutOfRangeException. This sets the logger's own level, which
                // descendants without their own level then inherit.
                Level level = LogLevelsMap.map[(int)value];
                var logger = (Logger)_realLogger.Logger;
                logger.Level = level;
            }
        }
    }
}
