/*
 * Gives an Advisory when the first harmful event is marked Unknown but the crash manner is not.
 * The check only runs in one direction: a known event paired with an Unknown manner is never
 * reported.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashMannerShouldBeUnknownIfFirstHarmfulEventIsUnknown : ValidationRuleBase<CrashReport>
    {
        public CrashMannerShouldBeUnknownIfFirstHarmfulEventIsUnknown(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both values must be present, because the rule compares their IsUnknown flags.
            if (target.FirstHarmfulEvent == null || target.CrashManner == null)
            {
                return;
            }

            if (target.FirstHarmfulEvent.IsUnknown && !target.CrashManner.IsUnknown)
            {
                report.AddRecord(ValidationStatus.Advisory)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.CrashManner))
                    .Append("Crash Manner should be \"Unknown\" if First Harmful Event is \"Unknown\".");
            }
        }
    }
}
