/*
 * Requires at least one equipment status on the train, and an empty list adds an Error targeting
 * EquipmentStatuses. Which combinations of statuses are allowed is checked separately by
 * EquipmentStatusesMustNotViolateMutualExclusion.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class EquipmentStatusesMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public EquipmentStatusesMustNotBeEmpty(IMetadataProvider<Train> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only the count is checked, so any single entry satisfies this rule.
            if (target.EquipmentStatuses.Count == 0)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.EquipmentStatuses))
                      .Append("You must select the train equipment present at the time of the crash.");
            }
        }
    }
}
