/*
 * Writes each rendered log4net event to the console, prefixed ERROR, WARN or DEBUG according to
 * its level.
 */
using System;
using log4net.Appender;
using log4net.Core;

namespace Core.Logging
{
    public class TestAppender : AppenderSkeleton
    {
        protected override void Append(LoggingEvent loggingEvent)
        {
            var logLine = RenderLoggingEvent(loggingEvent);
            // Fatal prints as ERROR. Info prints as DEBUG, since Info ranks below Warn.
            if (Level.Compare(loggingEvent.Level, Level.Error) >= 0)
            {
                Console.WriteLine("ERROR " + logLine);
            }
            else if (Level.Compare(loggingEvent.Level, Level.Warn) >= 0)
            {
                Console.WriteLine("WARN " + logLine);
            }
            else
            {
                Console.WriteLine("DEBUG " + logLine);
            }
        }
    }
}
