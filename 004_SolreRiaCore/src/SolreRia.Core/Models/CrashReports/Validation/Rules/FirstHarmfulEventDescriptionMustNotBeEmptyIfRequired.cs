/*
 * Warns when the selected first harmful event requires a description but none has been written.
 * The two early returns leave a missing event to the rule that requires one, and a non-requiring
 * event to the rule that rejects a description.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class FirstHarmfulEventDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
    {
        public FirstHarmfulEventDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.FirstHarmfulEvent == null)
            {
                return;
            }

            if (!target.FirstHarmfulEvent.RequiresDescription)
            {
                return;
            }

            // Whitespace-only text counts as empty, e.g. "  " triggers the Warning just as null
            // does.
            if (string.IsNullOrWhiteSpace(target.FirstHarmfulEventDescription))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.FirstHarmfulEventDescription))
                    .Append($"You must describe the first harmful event that occurred during the crash.");
            }
        }
    }
}
