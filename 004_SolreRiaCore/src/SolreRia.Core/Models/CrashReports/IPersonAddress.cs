namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The address of a person, which may be recorded as unknown.
/// </summary>
public interface IPersonAddress
{
    string? AddressStreet { get; set; }

    string? AddressCity { get; set; }

    State? AddressState { get; set; }

    /// <summary>
    /// Describes <see cref="AddressState"/> when that value requires a description.
    /// </summary>
    string? AddressStateDescription { get; set; }

    string? AddressPostalCode { get; set; }

    bool IsAddressUnknown { get; set; }
}
