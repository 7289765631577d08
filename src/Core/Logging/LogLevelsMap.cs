using log4net.Core;

namespace Core.Logging
{
    /// <summary>
    /// The log4net level of each CoreLogLevel, by its value: NONE is Off, ALL is All.
    /// </summary>
    public static class LogLevelsMap
    {
        public static readonly Level[] map =
        {
            Level.Off, Level.Fatal, Level.Error, Level.Warn, Level.Info, Level.Debug, Level.All
        };
    }
}
