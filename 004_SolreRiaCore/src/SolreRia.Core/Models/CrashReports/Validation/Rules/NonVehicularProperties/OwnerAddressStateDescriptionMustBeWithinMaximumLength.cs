/*
 * Limits the length of a property owner's address state description through the shared
 * maximum-length base. The base gets the field name as the literal "OwnerAddressStateDescription"
 * and reads the value through GetValue, so the literal is not tied to the property by nameof.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerAddressStateDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonVehicularProperty>
    {
        public OwnerAddressStateDescriptionMustBeWithinMaximumLength(IMetadataProvider<NonVehicularProperty> metadataProvider)
            : base(metadataProvider, "OwnerAddressStateDescription")
        {
        }

        protected override string GetValue(NonVehicularProperty target)
        {
            return target.OwnerAddressStateDescription;
        }
    }
}
