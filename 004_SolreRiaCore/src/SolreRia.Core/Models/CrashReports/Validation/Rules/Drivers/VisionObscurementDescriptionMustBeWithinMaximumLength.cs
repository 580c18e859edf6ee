/*
 * Applies the shared maximum-length check to the driver's vision obscurement description. The base
 * class gets the property name and measures the value that GetValue returns.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class VisionObscurementDescriptionMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
	{
        public VisionObscurementDescriptionMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.VisionObscurementDescription))
        {
        }

        protected override string GetValue(Driver target)
        {
            return target.VisionObscurementDescription;
        }
    }
}
