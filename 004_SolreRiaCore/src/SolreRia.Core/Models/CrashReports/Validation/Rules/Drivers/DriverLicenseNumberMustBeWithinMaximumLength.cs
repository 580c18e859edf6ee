/*
 * Applies the shared maximum-length check to the driver's license number. The constructor names
 * the property for the base class, and GetValue returns the string the base class checks.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class DriverLicenseNumberMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
    {
        public DriverLicenseNumberMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.DriverLicenseNumber))
        {
        }

        protected override string GetValue(Driver target)
        {
            return target.DriverLicenseNumber;
        }
    }
}
