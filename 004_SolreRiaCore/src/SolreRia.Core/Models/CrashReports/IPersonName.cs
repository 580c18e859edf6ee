namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The name of a person, which may be recorded as unknown.
/// </summary>
public interface IPersonName
{
    string? FirstName { get; set; }

    string? MiddleName { get; set; }

    string? LastName { get; set; }

    string? NameSuffix { get; set; }

    bool IsNameUnknown { get; set; }
}
