/*
 * Reports a driver whose avoidance maneuver description is longer than the maximum length. The
 * base class runs the length check. This subclass only names the property and supplies its value.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class AvoidanceManeuverDescriptionMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
    {
        public AvoidanceManeuverDescriptionMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.AvoidanceManeuverDescription))
        {
        }

        /// <summary>
        /// The base class calls this to get the string it measures.
        /// </summary>
        protected override string GetValue(Driver target)
        {
            return target.AvoidanceManeuverDescription;
        }
    }
}
