/*
 * Applies RestraintSystemTypeMustNotBeEmptyBase to passengers. It passes the passenger metadata
 * provider through to the base check.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class RestraintSystemTypeMustNotBeEmpty : RestraintSystemTypeMustNotBeEmptyBase<Passenger>
{
    public RestraintSystemTypeMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {
    }
}
