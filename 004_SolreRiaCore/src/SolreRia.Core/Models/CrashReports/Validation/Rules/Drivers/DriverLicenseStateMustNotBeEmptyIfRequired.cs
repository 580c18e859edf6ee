/*
 * Warns when a driver's license status requires license information but no issuing state is
 * selected. An unset status, or one without that requirement, skips the check, so drivers with no
 * license information are not asked for a state.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseStateMustNotBeEmptyIfRequired : ValidationRuleBase<Driver>
    {
        public DriverLicenseStateMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DriverLicenseStatus == null || !target.DriverLicenseStatus.RequiresLicenseInformation)
            {
                return;
            }

            // Only null is reported here; once a state is chosen, the separate state-description
            // rules check its description.
            if (target.DriverLicenseState == null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseState))
                    .Append($"You must select the state that issued the driver license of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
