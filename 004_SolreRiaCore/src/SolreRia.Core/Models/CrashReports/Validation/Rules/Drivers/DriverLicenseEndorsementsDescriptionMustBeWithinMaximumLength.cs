/*
 * Applies the shared maximum-length check to the driver's license endorsements description. The
 * base class gets the metadata provider and the property name, then reads the value to measure
 * through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class DriverLicenseEndorsementsDescriptionMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
	{
        public DriverLicenseEndorsementsDescriptionMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.DriverLicenseEndorsementsDescription))
        {
        }

        protected override string GetValue(Driver target)
        {
            return target.DriverLicenseEndorsementsDescription;
        }
    }
}
