/*
 * Renders each log4net event to a string and raises one of three events chosen by its level, so
 * subscribers can observe log output.
 */
using log4net.Appender;
using log4net.Core;

namespace Core.Logging
{
	public class MockAppender : AppenderSkeleton
	{
		public event OnDebug onDebug;
		public event OnError onError;
		public event OnWarn onWarn;

		protected override void Append(LoggingEvent loggingEvent)
		{
			string logLine = RenderLoggingEvent(loggingEvent);

			System.Delegate representative = null;
			// Fatal ranks above Error and lands in onError. Info and lower go to onDebug.
			if (Level.Compare(loggingEvent.Level, Level.Error) >= 0)
			{
				representative = onError;
			}
			else if (Level.Compare(loggingEvent.Level, Level.Warn) >= 0)
			{
				representative = onWarn;
			}
			else
			{
				representative = onDebug;
			}

			if (representative != null)
			{
				representative.DynamicInvoke(logLine);
			}
		}
	}
}
