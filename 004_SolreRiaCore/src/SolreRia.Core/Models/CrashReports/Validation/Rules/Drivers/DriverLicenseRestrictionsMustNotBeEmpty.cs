/*
 * Warns when a driver's license status calls for license information but no license restrictions
 * are entered. The rule is skipped when the status is unset or does not require license
 * information, so it never asks drivers without license details for restrictions.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseRestrictionsMustNotBeEmpty : ValidationRuleBase<Driver>
    {
        public DriverLicenseRestrictionsMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DriverLicenseStatus == null || !target.DriverLicenseStatus.RequiresLicenseInformation)
            {
                return;
            }

            // Count is read directly, so the list must exist; one or more entries pass.
            if (target.DriverLicenseRestrictions.Count == 0)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseRestrictions))
                    .Append($"You must enter the restrictions present on the driver license of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
