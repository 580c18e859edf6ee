/*
 * Applies the shared maximum-length check to the driver's actions description. The constructor
 * tells the base class which property the rule covers, and GetValue returns the current string for
 * it to measure.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class DriverActionsDescriptionMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
	{
        public DriverActionsDescriptionMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.DriverActionsDescription))
        {
        }

        protected override string GetValue(Driver target)
        {
            return target.DriverActionsDescription;
        }
    }
}
