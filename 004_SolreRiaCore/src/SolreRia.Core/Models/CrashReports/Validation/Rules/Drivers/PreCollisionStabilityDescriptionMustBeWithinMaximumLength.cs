/*
 * Applies the shared maximum-length check to the driver's pre-collision stability description. The
 * base class gets the property name and measures the string that GetValue returns.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class PreCollisionStabilityDescriptionMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
	{
        public PreCollisionStabilityDescriptionMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.PreCollisionStabilityDescription))
        {
        }

        protected override string GetValue(Driver target)
        {
            return target.PreCollisionStabilityDescription;
        }
    }
}
