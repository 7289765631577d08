/*
 * Sets up logging through chained calls, each builder method returning the same instance.
 * Configure walks a settings dictionary and sets the level of the logger named by each key.
 */
using System;
using System.Collections.Generic;
using System.IO;

using log4net.Appender;
using log4net.Layout;

using UnityEngine;
using log4net.Config;

using BasicLayout = log4net.Layout.PatternLayout;

namespace Core.Logging
{
    public class LoggingModuleInstaller
    {
        public LoggingModuleInstaller InternalDebug() {
            return this;
        }

        public void Install()
		{
		}

		public LoggingModuleInstaller AddUnity(string pattern = "%logger - %message") {
			return this;
		}

		public LoggingModuleInstaller AddTextWriter(TextWriter writer, bool immediateFlush = true, string pattern = "%logger - %message") {
			return this;
		}

		public LoggingModuleInstaller AddAppender(object appender) {
			return this;
		}

		private void Configure(Dictionary<string, SerializableSettings> settings)
		{
			foreach (KeyValuePair<string, SerializableSettings> pair in settings)
			{
				// Root is skipped, and disabled entries leave their loggers' levels as they were.
				if (!pair.Key.Equals(CoreLoggingSettings.ROOT_SETTINGS_NAME) && pair.Value.Enabled)
				{
					ICoreLogger logger = CoreLoggerFactory.GetLogger(pair.Key);
					logger.Level = pair.Value.LogLevel;
				}
			}
		}
	}
}
