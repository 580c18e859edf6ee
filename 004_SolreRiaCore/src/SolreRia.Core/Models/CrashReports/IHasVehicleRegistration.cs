namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A node that carries a vehicle registration (license plate and VIN): a vehicle or a trailer.
/// </summary>
public interface IHasVehicleRegistration : IDocumentNode<CrashReport>
{
    string? Vin { get; set; }

    bool IsVinUnknown { get; set; }

    bool IsTagMissing { get; set; }

    State? TagState { get; set; }

    bool IsTagStateUnknown { get; set; }

    string? TagNumber { get; set; }

    bool IsTagNumberUnknown { get; set; }
}
