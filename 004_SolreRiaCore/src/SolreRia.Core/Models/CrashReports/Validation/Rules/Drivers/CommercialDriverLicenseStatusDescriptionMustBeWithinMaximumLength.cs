/*
 * Applies the shared maximum-length check to the driver's commercial license status description.
 * The name passed in the constructor and the property returned by GetValue must stay the same
 * field, or the check will read one property and name another.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class CommercialDriverLicenseStatusDescriptionMustBeWithinMaximumLength
        : MaximumLengthValidationRuleBase<Driver>
	{
        public CommercialDriverLicenseStatusDescriptionMustBeWithinMaximumLength(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.CommercialDriverLicenseStatusDescription))
        {
        }

        protected override string GetValue(Driver target)
        {
            return target.CommercialDriverLicenseStatusDescription;
        }
    }
}
