// Stand-in for Castle.Services.Logging.NLogIntegration (Castle's NLog integration), whose package is not served:
// Castle's ILoggerFactory and ILogger handed on to NLog, configured from an NLog.config file.
using Castle.Core.Logging;
using NLog;
using NLog.Config;

namespace Castle.Services.Logging.NLogIntegration;

/// <summary>
/// Creates Castle loggers that write through NLog.
/// </summary>
public class ExtendedNLogFactory : AbstractLoggerFactory
{
    public ExtendedNLogFactory()
        : this("NLog.config")
    {
    }

    public ExtendedNLogFactory(string configFile)
    {
        var path = GetConfigFile(configFile);
        if (path.Exists)
        {
            LogManager.Configuration = new XmlLoggingConfiguration(path.FullName);
        }
    }

    public override Castle.Core.Logging.ILogger Create(string name)
    {
        return new NLogLogger(LogManager.GetLogger(name), this);
    }

    public override Castle.Core.Logging.ILogger Create(string name, LoggerLevel level)
    {
        throw new NotSupportedException("Logger levels come from NLog.config.");
    }
}
