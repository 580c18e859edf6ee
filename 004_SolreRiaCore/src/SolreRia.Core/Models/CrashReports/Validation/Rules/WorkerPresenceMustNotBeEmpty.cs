/*
 * Marks a crash report incomplete when worker presence has not been answered, flagging the
 * WorkerPresence property.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkerPresenceMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public WorkerPresenceMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a null value is reported; any selection, including Not Applicable or Unknown,
            // is left for the work zone relation rule to check.
            if (target.WorkerPresence == null)
            {
                report.AddRecord(ValidationStatus.Incomplete)
                      .ForRule(this)
                      .AddTarget(target, nameof(CrashReport.WorkerPresence))
                      .Append($"You must indicate whether workers were present within the work zone at the time of the crash.");
            }
        }
    }
}
