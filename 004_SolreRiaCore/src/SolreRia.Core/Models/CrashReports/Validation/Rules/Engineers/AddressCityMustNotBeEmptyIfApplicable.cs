/*
 * Specializes AddressCityMustNotBeEmptyIfApplicableBase for Engineer. The base class does all the
 * checking, and this class passes it the engineer metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class AddressCityMustNotBeEmptyIfApplicable : AddressCityMustNotBeEmptyIfApplicableBase<Engineer>
{
    public AddressCityMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
