using Serilog;

namespace Plugin.Sdk.Extensions;

/// <summary>
/// ForContext returns a new logger and leaves the one passed in unchanged.
/// </summary>
public static class LoggerExtensions
{
    /// <summary>Тот же логгер, чьи события не уходят в Sentry.</summary>
    public static ILogger WithoutSentry(this ILogger logger) => logger.ForContext("SkipSentry", true);
}
