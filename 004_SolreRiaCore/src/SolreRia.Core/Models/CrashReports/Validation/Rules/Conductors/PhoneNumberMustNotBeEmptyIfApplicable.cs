/*
 * Applies the shared person rule that requires a phone number where applicable to Conductor. The
 * generic base class supplies all the behavior.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors;

public class PhoneNumberMustNotBeEmptyIfApplicable : PhoneNumberMustNotBeEmptyIfApplicableBase<Conductor>
{
    public PhoneNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
        : base(metadataProvider)
    {
    }
}
