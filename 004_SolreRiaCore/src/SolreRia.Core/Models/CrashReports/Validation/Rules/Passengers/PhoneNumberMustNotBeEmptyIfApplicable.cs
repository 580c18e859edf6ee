/*
 * Applies PhoneNumberMustNotBeEmptyIfApplicableBase to passengers. It passes the passenger
 * metadata provider through, and the base class performs the check.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class PhoneNumberMustNotBeEmptyIfApplicable : PhoneNumberMustNotBeEmptyIfApplicableBase<Passenger>
{
    public PhoneNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {
    }
}
