using System.Reflection;
using log4net;
using log4net.Config;
using log4net.Layout;

namespace Core.Logging
{
    /// <summary>
    /// Hands out CoreLoggers on log4net. Static initializers call it, so the first call configures log4net: every
    /// logger writes through the TestAppender to the console.
    /// </summary>
    public static class CoreLoggerFactory
    {
        private static readonly Assembly repositoryAssembly = typeof(CoreLoggerFactory).Assembly;

        static CoreLoggerFactory()
        {
            var appender = new TestAppender { Layout = new PatternLayout("%logger - %message%exception") };
            appender.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(repositoryAssembly), appender);
        }

        public static ICoreLogger GetLogger<T>()
        {
            return GetLogger(typeof(T).FullName);
        }

        public static ICoreLogger GetLogger(string name)
        {
            return new CoreLogger(LogManager.GetLogger(repositoryAssembly, name));
        }
    }
}
