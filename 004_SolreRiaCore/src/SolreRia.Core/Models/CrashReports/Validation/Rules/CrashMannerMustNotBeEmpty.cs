/*
 * Raises a Warning when no crash manner has been selected. Many other manner rules skip a null
 * manner and rely on this rule to report that case.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashMannerMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public CrashMannerMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.CrashManner == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.CrashManner))
                    .Append("You must select the manner in which the crash occurred.");
            }
        }
    }
}
