/*
 * Specialises the People base rule requiring a street when applicable to NonMotorist; all checking
 * comes from that base, and the constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class AddressStreetMustNotBeEmptyIfApplicable : AddressStreetMustNotBeEmptyIfApplicableBase<NonMotorist>
    {
        public AddressStreetMustNotBeEmptyIfApplicable(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }
    }
}
