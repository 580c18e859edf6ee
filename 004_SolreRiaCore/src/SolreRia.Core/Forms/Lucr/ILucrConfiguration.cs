using ECrash.Core.Ioc;

namespace SolreRia.Core.Forms.Lucr;

/// <summary>
/// The LUCR settings, served from the program's settings file.
/// </summary>
[Configuration]
public interface ILucrConfiguration
{
    /// <summary>
    /// The revisions of the form by revision id (e.g. "Rev2024_1"), written in the settings as a JSON object.
    /// </summary>
    IDictionary<string, LucrRevisionConfiguration> Revisions { get; }
}
