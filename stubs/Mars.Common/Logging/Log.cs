// Stand-in for Mars.Common, the maker's common library, which no registry serves.
#pragma warning disable 1591

#region Using Directives

using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.Common.Logging
{
    /// <summary>Hands on to log4net, into a file in the application's data folder.</summary>
    public static class Log
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Log));

        public static void Init()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %message%newline");
            layout.ActivateOptions();
            var appender = new FileAppender { File = Path.Combine(AppInfo.DataDir, AppInfo.ProductName + ".log"), Layout = layout };
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
        }

        public static void Info(string message) => logger.Info(message);

        public static void InfoFormat(string format, params object[] args) => logger.InfoFormat(format, args);

        public static void WarnFormat(string format, params object[] args) => logger.WarnFormat(format, args);

        public static void Error(string message) => logger.Error(message);

        public static void ErrorFormat(string format, params object[] args) => logger.ErrorFormat(format, args);
    }
}
