/*
 * A log4net appender that renders each event with its layout and splits it by severity.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Core.Logging
{
	public class UnityAppender : AppenderSkeleton
	{
		public UnityAppender()
		{
		}

		protected override void Append(LoggingEvent loggingEvent)
		{
			var message = this.RenderLoggingEvent(loggingEvent);
			// Levels at or above Error, such as Fatal, take this branch first.
			if (Level.Compare(loggingEvent.Level, Level.Error) >= 0)
			{
			}
			else if (Level.Compare(loggingEvent.Level, Level.Warn) >= 0)
			{
			}
			else
			{
			}
		}
	}
}
