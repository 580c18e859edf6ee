/*
 * Limits the length of the owner's street on a non-vehicular property through the shared
 * maximum-length base, passing "OwnerAddressStreet" as the field name and the value through
 * GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerAddressStreetMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonVehicularProperty>
    {
        public OwnerAddressStreetMustBeWithinMaximumLength(IMetadataProvider<NonVehicularProperty> metadataProvider)
            : base(metadataProvider, "OwnerAddressStreet")
        {
        }

        protected override string GetValue(NonVehicularProperty target)
        {
            return target.OwnerAddressStreet;
        }
    }
}
