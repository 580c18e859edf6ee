/*
 * Reports null entries in the driver's license endorsements list. The base class scans whatever
 * GetValue returns, so it must be the same property that the constructor names with nameof.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class DriverLicenseEndorsementsCannotContainNull
        : ListCannotContainNullValidationRuleBase<Driver>
	{
        public DriverLicenseEndorsementsCannotContainNull(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.DriverLicenseEndorsements))
        {
        }

        protected override IList GetValue(Driver target)
        {
            return target.DriverLicenseEndorsements;
        }
    }
}
