/*
 * Limits the owner phone number of a non-vehicular property through the shared maximum-length
 * base, passing "OwnerPhoneNumber" as the field name and the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerPhoneNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonVehicularProperty>
    {
        public OwnerPhoneNumberMustBeWithinMaximumLength(IMetadataProvider<NonVehicularProperty> metadataProvider)
            : base(metadataProvider, "OwnerPhoneNumber")
        {
        }

        protected override string GetValue(NonVehicularProperty target)
        {
            return target.OwnerPhoneNumber;
        }
    }
}
