/*
 * Log levels with explicit values, running from NONE at 0 through FATAL, ERROR, WARN, INFO and
 * DEBUG to ALL at 6.
 */
namespace Core.Logging
{
	public enum CoreLogLevel
	{
		NONE = 0,
		FATAL = 1,
		ERROR = 2,
		WARN = 3,
		INFO = 4,
		DEBUG = 5,
		ALL = 6
	}
}
