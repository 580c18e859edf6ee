/*
 * Applies RaceMustNotBeEmptyBase to passengers. It passes the passenger metadata provider through,
 * and all checking happens in that base class.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class RaceMustNotBeEmptyIfApplicable : RaceMustNotBeEmptyBase<Passenger>
{
    public RaceMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {
    }
}
