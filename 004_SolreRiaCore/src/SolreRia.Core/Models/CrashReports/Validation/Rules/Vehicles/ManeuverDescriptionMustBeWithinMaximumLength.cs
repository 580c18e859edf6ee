/*
 * Applies the shared maximum-length check to a vehicle's maneuver description through the property
 * name given to the base class and the value from GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public ManeuverDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.ManeuverDescription))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.ManeuverDescription;
        }
    }
}
