/*
 * Applies the shared maximum-length check to a vehicle's maneuver reason description, naming the
 * property for the base class and returning its value.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverReasonDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public ManeuverReasonDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.ManeuverReasonDescription))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.ManeuverReasonDescription;
        }
    }
}
