/*
 * Applies AddressStateMustNotBeEmptyIfApplicableBase to Conductor records. The class adds no code
 * beyond passing the metadata provider to the base constructor.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressStateMustNotBeEmptyIfApplicable
        : AddressStateMustNotBeEmptyIfApplicableBase<Conductor>
    {
        public AddressStateMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
