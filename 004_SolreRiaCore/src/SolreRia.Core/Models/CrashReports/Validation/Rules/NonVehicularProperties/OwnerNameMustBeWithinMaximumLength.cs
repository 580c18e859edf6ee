/*
 * Limits the owner name of a non-vehicular property through the shared maximum-length base,
 * passing "OwnerName" as the field name and the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonVehicularProperty>
    {
        public OwnerNameMustBeWithinMaximumLength(IMetadataProvider<NonVehicularProperty> metadataProvider)
            : base(metadataProvider, "OwnerName")
        {
        }

        protected override string GetValue(NonVehicularProperty target)
        {
            return target.OwnerName;
        }
    }
}
