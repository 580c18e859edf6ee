/*
 * Warns when the selected license state requires a description and the driver's state description
 * is null, empty or whitespace. Nothing is reported when no state is selected;
 * DriverLicenseStateMustNotBeEmptyIfRequired handles that case.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver>
    {
        public DriverLicenseStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // This must come before the RequiresDescription check, which would otherwise read a
            // property of a missing object.
            if (target.DriverLicenseState == null)
            {
                return;
            }

            if (!target.DriverLicenseState.RequiresDescription)
            {
                return;
            }

            // For example, a description of a single space fails this test and raises the Warning.
            if (string.IsNullOrWhiteSpace(target.DriverLicenseStateDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseStateDescription))
                    .Append($"You must describe the state that issued the driver license of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
