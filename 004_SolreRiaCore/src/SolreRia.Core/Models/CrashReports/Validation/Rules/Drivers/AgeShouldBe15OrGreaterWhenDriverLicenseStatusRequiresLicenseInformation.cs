/*
 * Adds an informational note when a driver younger than 15 has a license status with the
 * RequiresLicenseInformation flag set. A missing status, a missing age, or an age marked unknown
 * each skip the check, so only a recorded, known age is ever compared.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using Humanizer;

    public class AgeShouldBe15OrGreaterWhenDriverLicenseStatusRequiresLicenseInformation : ValidationRuleBase<Driver>
    {
        public AgeShouldBe15OrGreaterWhenDriverLicenseStatusRequiresLicenseInformation(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DriverLicenseStatus == null)
            {
                return;
            }

            // IsAgeUnknown takes precedence even when Age holds a value, so a number kept
            // alongside the unknown mark is not judged.
            if (!target.Age.HasValue || target.IsAgeUnknown)
            {
                return;
            }

            // The comparison is strict, so age 14 is reported and 15 passes. A status without the
            // flag never reports, however young the driver is.
            if (target.Age.Value < 15 && target.DriverLicenseStatus.RequiresLicenseInformation)
            {
                // The note targets Age when the date of birth is unknown and DateOfBirth
                // otherwise. Humanizer's sentence-case transform makes the description open the
                // sentence. The status is Information, not Error.
                report
                    .AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, target.IsDateOfBirthUnknown ? nameof(target.Age) : nameof(target.DateOfBirth))
                    .Append($"{MetadataProvider.GetHumanReadableDescription(target).Transform(To.SentenceCase)}'s age should not be below 15 if their driver license status is not \"Not Licensed\" or \"Unknown\".");
            }
        }
    }
}
