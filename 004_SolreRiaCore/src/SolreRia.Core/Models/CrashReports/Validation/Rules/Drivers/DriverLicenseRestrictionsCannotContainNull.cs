/*
 * Reports null entries in the driver's license restrictions list. The base class receives the
 * property name and scans the non-generic IList that GetValue returns for null items.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class DriverLicenseRestrictionsCannotContainNull
        : ListCannotContainNullValidationRuleBase<Driver>
	{
        public DriverLicenseRestrictionsCannotContainNull(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.DriverLicenseRestrictions))
        {
        }

        protected override IList GetValue(Driver target)
        {
            return target.DriverLicenseRestrictions;
        }
    }
}
