/*
 * Applies the shared maximum-length check to the driver's license state description. The base
 * class receives the property name, reads the value through GetValue and measures it.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class DriverLicenseStateDescriptionMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
    {
        public DriverLicenseStateDescriptionMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.DriverLicenseStateDescription))
        {
        }

        protected override string GetValue(Driver target)
        {
            return target.DriverLicenseStateDescription;
        }
    }
}
