/*
 * Raises an Error when the event chosen as first harmful event lacks the harmful flag. A null
 * event is skipped and left to the rule that requires one; the message names the property with
 * nameof so it follows a rename.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class FirstHarmfulEventMustBeAHarmfulEvent : ValidationRuleBase<CrashReport>
    {
        public FirstHarmfulEventMustBeAHarmfulEvent(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.FirstHarmfulEvent == null)
            {
                return;
            }

            // Only IsHarmful is consulted here.
            if (!target.FirstHarmfulEvent.IsHarmful)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.FirstHarmfulEvent))
                    .Append($"{nameof(target.FirstHarmfulEvent)} must have the Harmful tag.");
            }
        }
    }
}
