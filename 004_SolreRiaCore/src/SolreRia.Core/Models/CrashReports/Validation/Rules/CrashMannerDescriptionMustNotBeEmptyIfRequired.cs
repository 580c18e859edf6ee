/*
 * Raises a Warning when the selected crash manner requires a description but none has been
 * entered. It only applies once a manner is chosen and that manner has the RequiresDescription
 * flag. The reverse case, a description present when it is not required, is handled by a separate
 * rule.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashMannerDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
    {
        public CrashMannerDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing manner is reported by the rule that requires a manner, so this rule stays
            // silent here.
            if (target.CrashManner == null)
            {
                return;
            }

            if (!target.CrashManner.RequiresDescription)
            {
                return;
            }

            // Whitespace counts as empty, so a description of "   " still raises the warning.
            if (string.IsNullOrWhiteSpace(target.CrashMannerDescription))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.CrashMannerDescription))
                    .Append("You must describe the manner of this crash.");
            }
        }
    }
}
