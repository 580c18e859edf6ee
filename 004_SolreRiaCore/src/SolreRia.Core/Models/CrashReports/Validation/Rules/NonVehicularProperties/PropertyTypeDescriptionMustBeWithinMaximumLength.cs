/*
 * Limits the property type description through the shared maximum-length base, passing
 * "PropertyTypeDescription" as the field name and the value through GetValue. The string literal
 * has to be kept in step with the property by hand.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class PropertyTypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonVehicularProperty>
    {
        public PropertyTypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<NonVehicularProperty> metadataProvider)
            : base(metadataProvider, "PropertyTypeDescription")
        {
        }

        protected override string GetValue(NonVehicularProperty target)
        {
            return target.PropertyTypeDescription;
        }
    }
}
