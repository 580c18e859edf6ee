/*
 * Marks a crash report incomplete when no work zone location has been selected, flagging the
 * WorkZoneLocation property.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneLocationMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public WorkZoneLocationMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null counts as empty; Not Applicable or Unknown pass here and are matched to
            // the relation by WorkZoneFieldsMustBeConsistentWithWorkZoneRelation.
            if (target.WorkZoneLocation == null)
            {
                report.AddRecord(ValidationStatus.Incomplete)
                      .ForRule(this)
                      .AddTarget(target, nameof(CrashReport.WorkZoneLocation))
                      .Append($"You must select the location of the crash relative to the work zone.");
            }
        }
    }
}
