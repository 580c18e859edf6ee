/*
 * Raises a Warning when the report has no diagrams attached. The record targets both the report's
 * Diagrams property and the Count of the collection, so either can be highlighted.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DiagramsMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public DiagramsMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Diagrams is read without a null check, so the collection must be non-null when this
            // rule runs.
            if (target.Diagrams.Count == 0)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Diagrams))
                    .AddTarget(target.Diagrams, "Count")
                    .Append("You must add at least one diagram to the crash report.");
            }
        }
    }
}
