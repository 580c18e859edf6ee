/*
 * Raises a Warning when CrashTime has no value. The HasValue test treats an unset time as missing,
 * and only an unset time is checked.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashTimeMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public CrashTimeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (!target.CrashTime.HasValue)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.CrashTime))
                    .Append("You must enter the estimated time at which the crash occurred.");
            }
        }
    }
}
