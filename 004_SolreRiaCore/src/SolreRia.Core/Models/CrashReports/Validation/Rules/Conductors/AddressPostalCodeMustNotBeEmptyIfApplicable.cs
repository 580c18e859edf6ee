/*
 * Makes AddressPostalCodeMustNotBeEmptyIfApplicableBase run against Conductor records. The class
 * has no body of its own and hands the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressPostalCodeMustNotBeEmptyIfApplicable
        : AddressPostalCodeMustNotBeEmptyIfApplicableBase<Conductor>
    {
        public AddressPostalCodeMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
