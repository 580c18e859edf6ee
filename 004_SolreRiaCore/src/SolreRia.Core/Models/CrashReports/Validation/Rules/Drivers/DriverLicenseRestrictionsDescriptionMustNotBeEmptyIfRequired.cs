/*
 * Warns when at least one selected license restriction requires a description but the driver's
 * restrictions description is missing or blank. The message uses the human-readable driver
 * description, while the matching must-be-null rule uses code-oriented Error text.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseRestrictionsDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver>
    {
        public DriverLicenseRestrictionsDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no restrictions, or none tagged as requiring a description, there is nothing to
            // check.
            if (!target.DriverLicenseRestrictions.Any(x => x.RequiresDescription))
            {
                return;
            }

            // Whitespace-only text, such as three spaces, counts as empty and raises the Warning.
            if (string.IsNullOrWhiteSpace(target.DriverLicenseRestrictionsDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseRestrictionsDescription))
                    .Append($"You must describe the restrictions present on {MetadataProvider.GetHumanReadableDescription(target)}'s driver license.");
            }
        }
    }
}
