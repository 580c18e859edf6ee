using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    /// <summary>
    /// Warns when endorsement compliance is unset.
    /// </summary>
    public class EndorsementComplianceMustNotBeEmpty : ValidationRuleBase<Driver>
    {
        /// <summary>
        /// This is the same cut-off as in the school-bus endorsement rule. Both gate on status for
        /// the same set of reports.
        /// </summary>
        private static readonly System.Version IgnoreDriverLicenseStatusAfterVersion = new(1, 6, 0, 0);

        public EndorsementComplianceMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Root.LastUpdatedWithVersion < IgnoreDriverLicenseStatusAfterVersion)
            {
                if (target.DriverLicenseStatus == null || !target.DriverLicenseStatus.RequiresLicenseInformation)
                {
                    return;
                }
            }

            if (target.EndorsementCompliance == null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.EndorsementCompliance))
                    .Append($"You must indicate whether {MetadataProvider.GetHumanReadableDescription(target)} was compliant with the endorsements on their driver license.");
            }
        }
    }
}
