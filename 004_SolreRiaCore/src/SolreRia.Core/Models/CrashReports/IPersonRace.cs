namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The race of a person.
/// </summary>
public interface IPersonRace
{
    Race? Race { get; set; }

    /// <summary>
    /// Describes <see cref="Race"/> when that value requires a description.
    /// </summary>
    string? RaceDescription { get; set; }
}
