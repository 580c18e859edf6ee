/*
 * Warns when a driver has no license status at all. Several other driver rules return early while
 * this status is null, so this rule is the one that reports the gap.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseStatusMustNotBeEmpty : ValidationRuleBase<Driver>
    {
        public DriverLicenseStatusMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null is checked; any selected status passes, whatever its tags.
            if (target.DriverLicenseStatus == null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseStatus))
                    .Append($"You must enter the status of the driver license of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
