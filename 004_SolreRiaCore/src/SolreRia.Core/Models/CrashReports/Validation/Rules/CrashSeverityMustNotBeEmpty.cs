/*
 * Raises a Warning when no overall crash severity has been selected.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashSeverityMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public CrashSeverityMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.CrashSeverity == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.CrashSeverity))
                    .Append("You must indicate the overall severity of the crash.");
            }
        }
    }
}
