// Stand-in for Castle.Services.Logging.NLogIntegration (Castle's NLog integration), whose package is not served:
// each call of Castle's ILogger handed on to an NLog logger.
using Castle.Core.Logging;
using NLog;

namespace Castle.Services.Logging.NLogIntegration;

public class NLogLogger : Castle.Core.Logging.ILogger
{
    private readonly Logger _logger;
    private readonly ExtendedNLogFactory _factory;

    public NLogLogger(Logger logger, ExtendedNLogFactory factory)
    {
        _logger = logger;
        _factory = factory;
    }

    public bool IsTraceEnabled => _logger.IsTraceEnabled;
    public bool IsDebugEnabled => _logger.IsDebugEnabled;
    public bool IsInfoEnabled => _logger.IsInfoEnabled;
    public bool IsWarnEnabled => _logger.IsWarnEnabled;
    public bool IsErrorEnabled => _logger.IsErrorEnabled;
    public bool IsFatalEnabled => _logger.IsFatalEnabled;

    public Castle.Core.Logging.ILogger CreateChildLogger(string loggerName) => _factory.Create($"{_logger.Name}.{loggerName}");

    private void Log(LogLevel level, string message, Exception? exception = null) => _logger.Log(level, exception, message);

    private void LogFormat(LogLevel level, IFormatProvider? provider, string format, object[] args, Exception? exception = null) =>
        _logger.Log(level, exception, provider, format, args);

    public void Trace(string message) => Log(LogLevel.Trace, message);
    public void Trace(Func<string> messageFactory) { if (IsTraceEnabled) Log(LogLevel.Trace, messageFactory()); }
    public void Trace(string message, Exception exception) => Log(LogLevel.Trace, message, exception);
    public void TraceFormat(string format, params object[] args) => LogFormat(LogLevel.Trace, null, format, args);
    public void TraceFormat(Exception exception, string format, params object[] args) => LogFormat(LogLevel.Trace, null, format, args, exception);
    public void TraceFormat(IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Trace, formatProvider, format, args);
    public void TraceFormat(Exception exception, IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Trace, formatProvider, format, args, exception);

    public void Debug(string message) => Log(LogLevel.Debug, message);
    public void Debug(Func<string> messageFactory) { if (IsDebugEnabled) Log(LogLevel.Debug, messageFactory()); }
    public void Debug(string message, Exception exception) => Log(LogLevel.Debug, message, exception);
    public void DebugFormat(string format, params object[] args) => LogFormat(LogLevel.Debug, null, format, args);
    public void DebugFormat(Exception exception, string format, params object[] args) => LogFormat(LogLevel.Debug, null, format, args, exception);
    public void DebugFormat(IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Debug, formatProvider, format, args);
    public void DebugFormat(Exception exception, IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Debug, formatProvider, format, args, exception);

    public void Info(string message) => Log(LogLevel.Info, message);
    public void Info(Func<string> messageFactory) { if (IsInfoEnabled) Log(LogLevel.Info, messageFactory()); }
    public void Info(string message, Exception exception) => Log(LogLevel.Info, message, exception);
    public void InfoFormat(string format, params object[] args) => LogFormat(LogLevel.Info, null, format, args);
    public void InfoFormat(Exception exception, string format, params object[] args) => LogFormat(LogLevel.Info, null, format, args, exception);
    public void InfoFormat(IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Info, formatProvider, format, args);
    public void InfoFormat(Exception exception, IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Info, formatProvider, format, args, exception);

    public void Warn(string message) => Log(LogLevel.Warn, message);
    public void Warn(Func<string> messageFactory) { if (IsWarnEnabled) Log(LogLevel.Warn, messageFactory()); }
    public void Warn(string message, Exception exception) => Log(LogLevel.Warn, message, exception);
    public void WarnFormat(string format, params object[] args) => LogFormat(LogLevel.Warn, null, format, args);
    public void WarnFormat(Exception exception, string format, params object[] args) => LogFormat(LogLevel.Warn, null, format, args, exception);
    public void WarnFormat(IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Warn, formatProvider, format, args);
    public void WarnFormat(Exception exception, IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Warn, formatProvider, format, args, exception);

    public void Error(string message) => Log(LogLevel.Error, message);
    public void Error(Func<string> messageFactory) { if (IsErrorEnabled) Log(LogLevel.Error, messageFactory()); }
    public void Error(string message, Exception exception) => Log(LogLevel.Error, message, exception);
    public void ErrorFormat(string format, params object[] args) => LogFormat(LogLevel.Error, null, format, args);
    public void ErrorFormat(Exception exception, string format, params object[] args) => LogFormat(LogLevel.Error, null, format, args, exception);
    public void ErrorFormat(IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Error, formatProvider, format, args);
    public void ErrorFormat(Exception exception, IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Error, formatProvider, format, args, exception);

    public void Fatal(string message) => Log(LogLevel.Fatal, message);
    public void Fatal(Func<string> messageFactory) { if (IsFatalEnabled) Log(LogLevel.Fatal, messageFactory()); }
    public void Fatal(string message, Exception exception) => Log(LogLevel.Fatal, message, exception);
    public void FatalFormat(string format, params object[] args) => LogFormat(LogLevel.Fatal, null, format, args);
    public void FatalFormat(Exception exception, string format, params object[] args) => LogFormat(LogLevel.Fatal, null, format, args, exception);
    public void FatalFormat(IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Fatal, formatProvider, format, args);
    public void FatalFormat(Exception exception, IFormatProvider formatProvider, string format, params object[] args) => LogFormat(LogLevel.Fatal, formatProvider, format, args, exception);
}
