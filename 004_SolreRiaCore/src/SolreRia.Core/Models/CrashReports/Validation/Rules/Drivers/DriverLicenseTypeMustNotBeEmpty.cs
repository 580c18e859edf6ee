/*
 * Warns when a driver has no license type selected, naming the driver through the metadata
 * provider's human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseTypeMustNotBeEmpty : ValidationRuleBase<Driver>
    {
        public DriverLicenseTypeMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Unlike several neighbouring rules, this check does not look at the license status
            // first.
            if (target.DriverLicenseType == null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseType))
                    .Append($"You must enter the type of the driver license held by {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
