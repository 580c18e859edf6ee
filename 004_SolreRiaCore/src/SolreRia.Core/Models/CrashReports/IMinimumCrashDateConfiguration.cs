using ECrash.Core.Ioc;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The earliest crash dates that the production server accepts, served from the program's settings file.
/// </summary>
[Configuration]
public interface IMinimumCrashDateConfiguration
{
    /// <summary>
    /// The earliest crash date by agency code ("*" for the agencies not named), written in the settings as a JSON object.
    /// </summary>
    IDictionary<string, DateTime> MinimumCrashDate { get; }
}
