/*
 * Applies the shared mutual-exclusion check to a driver's license restrictions by telling the
 * generic base which list to inspect and which property name to report.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseRestrictionsMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Driver, DriverLicenseRestriction>
    {
        public DriverLicenseRestrictionsMustNotViolateMutualExclusion(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        /// <summary>
        /// Taken with nameof, so the reported name follows any rename of
        /// Driver.DriverLicenseRestrictions.
        /// </summary>
        protected override string FieldName => nameof(Driver.DriverLicenseRestrictions);

        protected override IList<DriverLicenseRestriction> GetList(Driver target)
        {
            return target.DriverLicenseRestrictions;
        }
    }
}
