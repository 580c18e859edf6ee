/*
 * Marks a crash report incomplete when no work zone circumstance has been selected.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneCircumstanceMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public WorkZoneCircumstanceMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null triggers this rule; a Not Applicable or Unknown selection counts as an
            // answer, and WorkZoneFieldsMustBeConsistentWithWorkZoneRelation then checks it
            // against the work zone relation.
            if (target.WorkZoneCircumstance == null)
            {
                report.AddRecord(ValidationStatus.Incomplete)
                      .ForRule(this)
                      .AddTarget(target, nameof(CrashReport.WorkZoneCircumstance))
                      .Append($"You must select the circumstances applicable to the work zone at the crash site.");
            }
        }
    }
}
