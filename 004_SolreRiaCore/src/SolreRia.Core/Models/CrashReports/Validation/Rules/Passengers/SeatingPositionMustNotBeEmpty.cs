/*
 * Applies SeatingPositionMustNotBeEmptyBase to passengers. It passes the passenger metadata
 * provider through to the base check.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class SeatingPositionMustNotBeEmpty : SeatingPositionMustNotBeEmptyBase<Passenger>
{
    public SeatingPositionMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {
    }
}
