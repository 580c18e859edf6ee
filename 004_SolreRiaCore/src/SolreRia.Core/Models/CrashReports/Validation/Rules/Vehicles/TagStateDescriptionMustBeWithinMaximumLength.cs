/*
 * Applies the shared maximum-length check to a vehicle's TagStateDescription. The base receives
 * the property name through the constructor and reads the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagStateDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public TagStateDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider, nameof(Vehicle.TagStateDescription))
        {
        }

        protected override string GetValue(Vehicle target)
        {
            return target.TagStateDescription;
        }
    }
}
