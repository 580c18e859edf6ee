/*
 * Applies SexMustNotBeEmptyBase to passengers. It passes the passenger metadata provider through,
 * and all checking happens in that base class.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class SexMustNotBeEmptyIfApplicable : SexMustNotBeEmptyBase<Passenger>
{
    public SexMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {
    }
}
