/*
 * Specializes AddressPostalCodeMustNotBeEmptyIfApplicableBase for Engineer. The base class holds
 * all the logic, and this class supplies only the engineer metadata provider through its
 * constructor.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class AddressPostalCodeMustNotBeEmptyIfApplicable : AddressPostalCodeMustNotBeEmptyIfApplicableBase<Engineer>
{
    public AddressPostalCodeMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
