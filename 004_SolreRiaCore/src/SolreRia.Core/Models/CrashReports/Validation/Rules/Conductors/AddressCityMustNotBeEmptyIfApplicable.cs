/*
 * Applies AddressCityMustNotBeEmptyIfApplicableBase to Conductor records. All of the checking
 * lives in that base class, which gets the metadata provider unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressCityMustNotBeEmptyIfApplicable
        : AddressCityMustNotBeEmptyIfApplicableBase<Conductor>
    {
        public AddressCityMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
