/*
 * Applies the shared maximum-length check to the driver's license restrictions description. Keep
 * the nameof argument and the property returned by GetValue the same, because the base class uses
 * both for one check.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class DriverLicenseRestrictionsDescriptionMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
	{
        public DriverLicenseRestrictionsDescriptionMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.DriverLicenseRestrictionsDescription))
        {
        }

        protected override string GetValue(Driver target)
        {
            return target.DriverLicenseRestrictionsDescription;
        }
    }
}
